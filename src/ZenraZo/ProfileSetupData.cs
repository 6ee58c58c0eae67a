namespace ZenraZo
{
    /// <summary>
    /// Labels and name lookups for the four fuel profiles.
    /// </summary>
    public class ProfileSetupData : DataOnExcel
    {
        /// <summary>
        /// Layout with three rows per profile: a heading, the name and the max modulation.
        /// </summary>
        public object[] profileSetupItems = { "PROFILE 1:", "Profile Name", "Max Modulation",
                                                 "PROFILE 2:", "Profile Name", "Max Modulation",
                                                 "PROFILE 3:", "Profile Name", "Max Modulation",
                                                 "PROFILE 4:", "Profile Name", "Max Modulation"};

        /// <summary>
        /// Layout with a fourth "Min Modulation" row per profile, giving 16 labels instead of 12.
        /// The label set must match the record layout being read.
        /// </summary>
        public object[] profileSetupItemsUpdated = { "PROFILE 1:", "Profile Name", "Max Modulation", "Min Modulation",
                                                         "PROFILE 2:", "Profile Name", "Max Modulation", "Min Modulation",
                                                         "PROFILE 3:", "Profile Name", "Max Modulation", "Min Modulation",
                                                         "PROFILE 4:", "Profile Name", "Max Modulation", "Min Modulation"};

        /// <summary>
        /// Maps a stored profile name code to a short name through the Constants enum values. Codes
        /// past the last case show "Error".
        /// </summary>
        private string GetProfileName(byte name)
        {
            switch ((Constants)name)
            {
                case Constants.NON_FSG_VERSION:
                    return "None";
                case Constants.FSG_VERSION:
                    return "Gas";
                case Constants.SENSOR_DATA_ADRS:
                    return "Was";
                case Constants.TRACK_SENSOR_GRP1:
                    return "Fue";
                case Constants.STANDBY_SENSOR_GRP1:
                    return "Cog";
                case Constants.MAX_SENSORS:
                    return "Sol";
                case Constants.PUM:
                    return "Oil";
                case Constants.WAS:
                    return "Hvy";
                case Constants.PRI:
                    return "Gas1";
                case Constants.FGR:
                    return "Gas2";
                case Constants.AIR:
                    return "Oil1";
                case Constants.FAN:
                    return "Oil2";
                default:
                    return "Error";
            }
        }
    }
}
