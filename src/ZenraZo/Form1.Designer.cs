using System;
using System.IO;
using System.Windows.Forms;
using ZenraZo.Properties;

namespace ZenraZo
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Brivoro Files (*.SPD;*.PFW;*.PFO;*.PFL)|*.SPD;*.PFW;*.PFO;*.PFL";
            this.openFileDialog1.FileName = null;
            this.openFileDialog1.Title = "Open (Select SD Card File)";
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Enabled = false;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(47, 212);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(341, 48);
            this.button1.TabIndex = 0;
            this.button1.Text = "Open File To Read";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Parameters Only",
            "Profiles and Parameters",
            "All Profiles Only",
            "Single Profile Only"});
            this.comboBox1.Location = new System.Drawing.Point(47, 57);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(341, 28);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(43, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select File Type:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 313);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "SD Card File Reader 2.2";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;

        #endregion

        //solution explorer additions for form
        private string fileName;
        private bool fileOpened;

        //constructor
        public Form1()
        {
            InitializeComponent();
        }
        
        private uint fileRevision;
        private uint fsgFile;
        public uint get_Filerev()
        {
            return this.fileRevision; //retrieve rev for another class
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        //read file button event
        private void button1_Click(object sender, EventArgs e)
        {
            if (!fileOpened) // then user can choose a file. else, will be overwritten.
            {
                openFileDialog1.FileName = null;
            }

            //open file dialog and validate that a file was opened.
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                //assign fileName to your file dialog choice
                fileName = openFileDialog1.FileName;

                //use code similar to example at:
                //https://msdn.microsoft.com/en-us/library/system.io.binaryreader(v=vs.110).aspx
                FileStream fs = null;
                BinaryReader reader = null;
                Microsoft.Office.Interop.Excel.Application oXL = null;
                Microsoft.Office.Interop.Excel._Workbook oWB = null;
                
                //create a reader object 
                try
                {
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    reader = new BinaryReader(fs);
                    fileOpened = true;

                    
                    
                    //peek at revision & FSG file type
                    fileRevision = reader.ReadByte(); //bit 7 = 1 indicates FSG file; bit 6 reserved; bits 0-5 code revision level 
                    fsgFile = fileRevision >> 7; //hold bit 7
                    fileRevision = fileRevision & 0x3F; //clear bits 6&7

                    //now create xls file after reading in the rest of the data
                    oXL = new Microsoft.Office.Interop.Excel.Application();
                    oWB = oXL.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);

                    //size the sheet
                    Microsoft.Office.Interop.Excel.Sheets oSheets = oWB.Worksheets;

                    //determine which format to decode to...
                    switch ((string)comboBox1.SelectedItem)
                    {
                        case "Parameters Only":
                            DisplayAllData(reader, oSheets, Constants.WITHOUT_PROFILES); //decode all setups parameters, no sequences/profiles
                            break;
                        case "Profiles and Parameters":
                            DisplayAllData(reader, oSheets, Constants.WITH_PROFILES); //decode all setup parameters and all sequences/profiles
                            break;
                        case "All Profiles Only":
                            DisplayAllProfiles(reader, oSheets);
                            break;
                        case "Single Profile Only":
                            DisplaySingleProfile(reader, oSheets);
                            break;
                        default:
                            break;
                    }
                               

                    //show final message here
                    MessageBox.Show("Data read to an excel file. Press OK to save the file.",
                                    "File Read Successful", MessageBoxButtons.OK);

                    //augment file location/name
                    fileName = System.IO.Path.ChangeExtension(fileName, ".xls");

                    //save xls file from a sheet#####
                    saveFileDialog1.FileName = System.IO.Path.GetFileName(fileName);
                    saveFileDialog1.Filter = "(*.xls)|*.xls;";
                    saveFileDialog1.Title = "Save As (Select excel filename and location)";

                    //ask for file name to save excel workbook
                    result = saveFileDialog1.ShowDialog(); 
                    if (result == DialogResult.OK)
                    {
                        oXL.DisplayAlerts = false; //supress default dialog
                        oWB.SaveAs(saveFileDialog1.FileName,
                                    Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel5,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing); //use your dialog's filename here!****
                        oXL.DisplayAlerts = true; //turn back on
                    }

                    fileOpened = false;
                } //end of try block here

                //catch exception
                catch (Exception e2)
                {
                    MessageBox.Show("An error occurred while performing this operation. " +
                                    "The error is:" + Environment.NewLine + e2.Message + Environment.NewLine,
                                    "Error!");
                    fileOpened = false;
                }

                //close, whether the file was read or not
                finally
                {
                    if (oWB != null)
                    {
                        oWB.Close(false, Type.Missing, Type.Missing);
                    }
                    if (oXL != null)
                    {
                        oXL.Quit();
                    }
                    if (reader != null)
                    {
                        reader.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            
                //repaint the form
                this.Invalidate();
            } // end of validation							
        } // end of button click event handler
       

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((string)comboBox1.SelectedItem)
            {
                case "Parameters Only":
                    this.openFileDialog1.Filter = "Parameters Only (*.SPD)|*.SPD";
                    break;
                case "Profiles and Parameters":
                    this.openFileDialog1.Filter = "Profiles and Parameters (*.PFW)|*.PFW";
                    break;
                case "All Profiles Only":
                    this.openFileDialog1.Filter = "All Profiles Only (*.PFO)|*.PFO";
                    break;
                case "Single Profile Only":
                    this.openFileDialog1.Filter = "Single Profile Only (*.PFL)|*.PFL";
                    break;
                default:
                    break;                    
            }
            this.button1.Enabled = true;
        }
    }
}
