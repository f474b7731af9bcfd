/*
 * Holds one key and one value, both typed as object, for an anonymous element in the serialization
 * arrays namespace. The serializer fills and reads the two properties, and the class has no logic
 * of its own.
 */
namespace JalroLio.AutoChart {
    using System.Xml.Serialization;
    
    /// <summary>
    /// One entry of a serialized Hashtable (DataObject.HshTable): its key and its value.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
    public class ArrayOfKeyValueOfanyTypeanyTypeKeyValueOfanyTypeanyType {
        
        private object keyField;
        
        private object valueField;
        
        /// <summary>
        /// Neither property checks or converts what it stores, so callers must cast Key and Value
        /// to the types they expect.
        /// </summary>
        public object Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public object Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
