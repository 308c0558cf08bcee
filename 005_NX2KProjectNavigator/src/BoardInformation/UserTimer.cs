/*
 * Holds one user timer's ID, name, comment and auto-start flag with no checks; UserTimerList keys
 * these objects by ID and reads Name and Comment for its outputs.
 */
namespace NX2K_Project_Navigator.BoardInformation
{
    public class UserTimer
    {
        private bool _isAutoStart;
        private string _id;
        private string _name;
        private string _comment;

        public bool IsAutoStart
        {
            get { return _isAutoStart; }
            set { _isAutoStart = value; }
        }
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name;}
            set { _name = value; }
        }
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        public UserTimer()
        {
        }

        /// <summary>
        /// Shallow copy via MemberwiseClone; the string fields are shared, which is harmless since
        /// strings are immutable.
        /// </summary>
        public UserTimer Clone()
        {
            return (UserTimer)this.MemberwiseClone();
        }
    }
}
