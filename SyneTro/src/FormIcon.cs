/*
 * Exposes six icons from the Resources class as static read-only properties. Each getter forwards
 * to the Resources member of the same name and keeps no state of its own.
 */
using SyneTro.Properties;


namespace SyneTro
{
    public static class FormIcon
    {
        public static System.Drawing.Icon NewFile
        {
            get
            {
                return Resources.NewFile;
            }
        }

        public static System.Drawing.Icon Save
        {
            get
            {
                return Resources.Save;
            }
        }

        public static System.Drawing.Icon SaveModifyFile
        {
            get
            {
                return Resources.SaveModifyFile;
            }
        }

        public static System.Drawing.Icon ModifyFile
        {
            get
            {
                return Resources.ModifyFile;
            }
        }

        /// <summary>
        /// This getter must name the Resources member exactly as Resources declares it, including
        /// the Netwok spelling, or the file stops compiling.
        /// </summary>
        public static System.Drawing.Icon Netwok
        {
            get
            {
                return Resources.Netwok;
            }
        }

        public static System.Drawing.Icon NetwokModify
        {
            get
            {
                return Resources.NetwokModify;
            }
        }
    }
}
