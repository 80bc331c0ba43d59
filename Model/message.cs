/*
 * Holds one message record as plain fields behind virtual properties, each mapped by XmlSerializer
 * attributes to an element of the same lowercase name. Each instance gets a fresh GUID string as
 * its id when constructed. Nothing else is set or checked, so callers fill the remaining fields
 * themselves.
 */
namespace Model
{
    using System;
    using System.Xml.Serialization;
    
    public class message
    {
        
        /// <summary>
        /// Assigned in the field initializer, so every construction makes a new 36-character GUID
        /// string, including the one XmlSerializer performs while deserializing. An id element in
        /// the XML then replaces it, while a document without one keeps the generated value.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        
        private string _title;
        
        private string _username;
        
        private string _email;
        
        private string _ip;
        
        private string _content;
        
        /// <summary>
        /// Stays DateTime.MinValue until assigned, since DateTime is a value type with no null
        /// state.
        /// </summary>
        private DateTime _addtime;
        
        private string _recontent;
        
        private DateTime _retime;
        
        /// <summary>
        /// Defaults to 0 when never set; the class applies no range or meaning to the number.
        /// </summary>
        private int _isshow;
        
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances; it leaves
        /// every field but the id at its default.
        /// </summary>
        public message()
        {
        }
        
        [XmlElement(ElementName="id")]
        public virtual string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        
        [XmlElement(ElementName="title")]
        public virtual string title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }
        
        [XmlElement(ElementName="username")]
        public virtual string username
        {
            get
            {
                return this._username;
            }
            set
            {
                this._username = value;
            }
        }
        
        [XmlElement(ElementName="email")]
        public virtual string email
        {
            get
            {
                return this._email;
            }
            set
            {
                this._email = value;
            }
        }
        
        [XmlElement(ElementName="ip")]
        public virtual string ip
        {
            get
            {
                return this._ip;
            }
            set
            {
                this._ip = value;
            }
        }
        
        [XmlElement(ElementName="content")]
        public virtual string content
        {
            get
            {
                return this._content;
            }
            set
            {
                this._content = value;
            }
        }
        
        [XmlElement(ElementName="addtime")]
        public virtual DateTime addtime
        {
            get
            {
                return this._addtime;
            }
            set
            {
                this._addtime = value;
            }
        }
        
        [XmlElement(ElementName="recontent")]
        public virtual string recontent
        {
            get
            {
                return this._recontent;
            }
            set
            {
                this._recontent = value;
            }
        }
        
        /// <summary>
        /// Being a non-nullable value, an unset retime is still written as an element holding
        /// DateTime.MinValue rather than omitted from the output.
        /// </summary>
        [XmlElement(ElementName="retime")]
        public virtual DateTime retime
        {
            get
            {
                return this._retime;
            }
            set
            {
                this._retime = value;
            }
        }
        
        [XmlElement(ElementName="isshow")]
        public virtual int isshow
        {
            get
            {
                return this._isshow;
            }
            set
            {
                this._isshow = value;
            }
        }
    }
}
