/*
 * Checks that picking each file type in Form1's combo box sets the open dialog's filter to that
 * type's pattern and enables the button, which starts disabled. The test reaches the form's
 * private controls by name through reflection.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono's Windows Forms is not safe for forms made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenraZo.Tests
{
    public class FileTypeTests
    {
        /// <summary>
        /// Reads a private instance field of Form1 by name; a name that no field has makes GetField
        /// return null, so GetValue throws NullReferenceException.
        /// </summary>
        private static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Theory]
        [InlineData("Parameters Only", "Parameters Only (*.SPD)|*.SPD")]
        [InlineData("Profiles and Parameters", "Profiles and Parameters (*.PFW)|*.PFW")]
        [InlineData("All Profiles Only", "All Profiles Only (*.PFO)|*.PFO")]
        [InlineData("Single Profile Only", "Single Profile Only (*.PFL)|*.PFL")]
        public void ChoosingATypeSetsItsFilterAndEnablesTheButton(string type, string filter)
        {
            using (Form1 form = new Form1())
            {
                Assert.False(Field<Button>(form, "button1").Enabled);

                Field<ComboBox>(form, "comboBox1").SelectedItem = type;

                Assert.Equal(filter, Field<OpenFileDialog>(form, "openFileDialog1").Filter);
                Assert.True(Field<Button>(form, "button1").Enabled);
            }
        }
    }
}
