namespace JalroLio.AutoChart {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34209")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SoldeVo")]
    public partial class AutoChartScheduleInfo {
        
        private string currentFileNameField;
        
        private bool d_FridayField;
        
        private bool d_FridayFieldSpecified;
        
        private bool d_MondayField;
        
        private bool d_MondayFieldSpecified;
        
        private bool d_SaturdayField;
        
        private bool d_SaturdayFieldSpecified;
        
        private bool d_SundayField;
        
        private bool d_SundayFieldSpecified;
        
        private bool d_ThursdayField;
        
        private bool d_ThursdayFieldSpecified;
        
        private bool d_TuesdayField;
        
        private bool d_TuesdayFieldSpecified;
        
        private bool d_WednesdayField;
        
        private bool d_WednesdayFieldSpecified;
        
        private string dailyTimeField;
        
        private bool fixedFileNameField;
        
        private bool fixedFileNameFieldSpecified;
        
        private int hourlyTimeField;
        
        private bool hourlyTimeFieldSpecified;
        
        private int imageHeightField;
        
        private bool imageHeightFieldSpecified;
        
        private string imageNameField;
        
        private string imageSavePathField;
        
        private int imageWidthField;
        
        private bool imageWidthFieldSpecified;
        
        private string m_CheckValueField;
        
        private int m_DateField;
        
        private bool m_DateFieldSpecified;
        
        private string m_Selected_DayField;
        
        private string m_Selected_WeekField;
        
        private string monthlyTimeField;
        
        private string updateTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CurrentFileName {
            get {
                return this.currentFileNameField;
            }
            set {
                this.currentFileNameField = value;
            }
        }
        
        public bool D_Friday {
            get {
                return this.d_FridayField;
            }
            set {
                this.d_FridayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_FridaySpecified {
            get {
                return this.d_FridayFieldSpecified;
            }
            set {
                this.d_FridayFieldSpecified = value;
            }
        }
        
        public bool D_Monday {
            get {
                return this.d_MondayField;
            }
            set {
                this.d_MondayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_MondaySpecified {
            get {
                return this.d_MondayFieldSpecified;
            }
            set {
                this.d_MondayFieldSpecified = value;
            }
        }
        
        public bool D_Saturday {
            get {
                return this.d_SaturdayField;
            }
            set {
                this.d_SaturdayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_SaturdaySpecified {
            get {
                return this.d_SaturdayFieldSpecified;
            }
            set {
                this.d_SaturdayFieldSpecified = value;
            }
        }
        
        public bool D_Sunday {
            get {
                return this.d_SundayField;
            }
            set {
                this.d_SundayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_SundaySpecified {
            get {
                return this.d_SundayFieldSpecified;
            }
            set {
                this.d_SundayFieldSpecified = value;
            }
        }
        
        public bool D_Thursday {
            get {
                return this.d_ThursdayField;
            }
            set {
                this.d_ThursdayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_ThursdaySpecified {
            get {
                return this.d_ThursdayFieldSpecified;
            }
            set {
                this.d_ThursdayFieldSpecified = value;
            }
        }
        
        public bool D_Tuesday {
            get {
                return this.d_TuesdayField;
            }
            set {
                this.d_TuesdayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_TuesdaySpecified {
            get {
                return this.d_TuesdayFieldSpecified;
            }
            set {
                this.d_TuesdayFieldSpecified = value;
            }
        }
        
        public bool D_Wednesday {
            get {
                return this.d_WednesdayField;
            }
            set {
                this.d_WednesdayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_WednesdaySpecified {
            get {
                return this.d_WednesdayFieldSpecified;
            }
            set {
                this.d_WednesdayFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DailyTime {
            get {
                return this.dailyTimeField;
            }
            set {
                this.dailyTimeField = value;
            }
        }
        
        public bool FixedFileName {
            get {
                return this.fixedFileNameField;
            }
            set {
                this.fixedFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FixedFileNameSpecified {
            get {
                return this.fixedFileNameFieldSpecified;
            }
            set {
                this.fixedFileNameFieldSpecified = value;
            }
        }
        
        public int HourlyTime {
            get {
                return this.hourlyTimeField;
            }
            set {
                this.hourlyTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HourlyTimeSpecified {
            get {
                return this.hourlyTimeFieldSpecified;
            }
            set {
                this.hourlyTimeFieldSpecified = value;
            }
        }
        
        public int ImageHeight {
            get {
                return this.imageHeightField;
            }
            set {
                this.imageHeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageHeightSpecified {
            get {
                return this.imageHeightFieldSpecified;
            }
            set {
                this.imageHeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ImageName {
            get {
                return this.imageNameField;
            }
            set {
                this.imageNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ImageSavePath {
            get {
                return this.imageSavePathField;
            }
            set {
                this.imageSavePathField = value;
            }
        }
        
        public int ImageWidth {
            get {
                return this.imageWidthField;
            }
            set {
                this.imageWidthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageWidthSpecified {
            get {
                return this.imageWidthFieldSpecified;
            }
            set {
                this.imageWidthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string M_CheckValue {
            get {
                return this.m_CheckValueField;
            }
            set {
                this.m_CheckValueField = value;
            }
        }
        
        public int M_Date {
            get {
                return this.m_DateField;
            }
            set {
                this.m_DateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool M_DateSpecified {
            get {
                return this.m_DateFieldSpecified;
            }
            set {
                this.m_DateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string M_Selected_Day {
            get {
                return this.m_Selected_DayField;
            }
            set {
                this.m_Selected_DayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string M_Selected_Week {
            get {
                return this.m_Selected_WeekField;
            }
            set {
                this.m_Selected_WeekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MonthlyTime {
            get {
                return this.monthlyTimeField;
            }
            set {
                this.monthlyTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UpdateType {
            get {
                return this.updateTypeField;
            }
            set {
                this.updateTypeField = value;
            }
        }
    }
}
