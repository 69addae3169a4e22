/*
 * Describes an XML layout for XmlSerializer: one SMS_TEST element carrying three attributes and
 * any number of SMS_TESTLINE child elements, each of which holds numeric attributes plus a
 * raw-data text element. The classes only hold values; all reading and writing is left to the
 * serializer, which maps each property by the name given in its attribute.
 */
namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// Relies on the implicit public parameterless constructor and public get/set properties, both
    /// of which XmlSerializer needs.
    /// </summary>
    public class SMS_TEST
    {
        private string ear;
        private string type;
        private int recordTime;
        private System.Collections.Generic.List<SMS_TESTLINE> smsTestline;
        
        [System.Xml.Serialization.XmlAttributeAttribute("EAR")]
        public string Ear
        {
            get { return ear; }
            set { this.ear = value; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TYPE")]
        public string Type
        {
            get { return type; }
            set { this.type = value; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("RECORD_TIME")]
        public int RecordTime
        {
            get { return recordTime; }
            set { this.recordTime = value; }
        }
        
        /// <summary>
        /// Because this is XmlElement rather than XmlArray, each list item is written as a sibling
        /// SMS_TESTLINE element directly inside SMS_TEST, with no wrapping container element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SMS_TESTLINE")]
        public System.Collections.Generic.List<SMS_TESTLINE> SmsTestline
        {
            get { return smsTestline; }
            set { this.smsTestline = value; }
        }
        
    }
    
    public class SMS_TESTLINE
    {
        private string isDone;
        private int amountMeasured;
        private int amountRejected;
        private int primaryValue;
        private int secondaryValue;
        private int levelOne;
        private int levelTwo;
        private string smsRawData;
        
        /// <summary>
        /// Kept as a string, so whatever text the attribute holds is stored unchanged rather than
        /// parsed as a boolean.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("ISDONE")]
        public string IsDone
        {
            get { return isDone; }
            set { this.isDone = value; }
        }
        
        /// <summary>
        /// For the int attributes here and below, a value that is not a valid integer makes
        /// deserialization of the whole document fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("AMOUNTMEASURED")]
        public int AmountMeasured
        {
            get { return amountMeasured; }
            set { this.amountMeasured = value; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("AMOUNTREJECTED")]
        public int AmountRejected
        {
            get { return amountRejected; }
            set { this.amountRejected = value; }
        }
        
        /// <summary>
        /// XML names and property names differ, so renaming the property leaves the XML unchanged,
        /// while editing the quoted name changes the format.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("F1")]
        public int PrimaryValue
        {
            get { return primaryValue; }
            set { this.primaryValue = value; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("F2")]
        public int SecondaryValue
        {
            get { return secondaryValue; }
            set { this.secondaryValue = value; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("L1")]
        public int LevelOne
        {
            get { return levelOne; }
            set { this.levelOne = value; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("L2")]
        public int LevelTwo
        {
            get { return levelTwo; }
            set { this.levelTwo = value; }
        }
        
        /// <summary>
        /// Serialized as the text content of a child element rather than as an attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SMS_RAWDATA")]
        public string SmsRawData
        {
            get { return smsRawData; }
            set { this.smsRawData = value; }
        }
    }
}
