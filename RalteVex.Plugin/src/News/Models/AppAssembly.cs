/*
 * Holds display text for one loaded assembly: the manifest module's file name, version, a date,
 * and code base. Each property just stores and returns its string, with no checks.
 */
namespace RalteVex.Plugin.News.Models
{
    public class AppAssembly
    {
        private string nameField;

        private string versionField;

        private string dateField;

        private string codeBaseField;

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <summary>
        /// Kept as preformatted text; the controller fills it with the file's last write time or
        /// the current time.
        /// </summary>
        public string Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        /// <summary>
        /// Also serves as the controller's cache key for sharing one instance per assembly.
        /// </summary>
        public string CodeBase
        {
            get
            {
                return this.codeBaseField;
            }
            set
            {
                this.codeBaseField = value;
            }
        }
    }
}
