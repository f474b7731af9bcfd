/*
 * Pairs a DataObject with an AutoChartScheduleInfo so the two can be stored and restored together.
 * Besides plain property access, it offers a constructor taking SerializationInfo and
 * StreamingContext and a matching GetObjectData that read and write the two fields under the names
 * "DataObject" and "AutoChartScheduleInfo". Renaming either name in one place needs the same
 * change in the other.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using System.Xml.XPath;
using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using Xceed.Chart.Legends;
using Xceed.Chart.HtmlText;
using System.Data;
using System.Net.Mail;
using Xceed.Chart.Data;
using System.Runtime.Serialization;
using System.Windows.Forms.VisualStyles;
using Xceed.Chart.DataManipulation;
using Xceed.Chart.Labels.Annotations.Layout;
using System.Data.SqlClient;
using System.Collections.Concurrent;
using System.Reflection.Emit;
using System.Data.Common;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.ServiceModel;
using Xceed.Chart.Labels;

namespace SoldeVo
{
    [Serializable, DataContract]
    public class FENROTORSerializeOne
    {
        private DataObject ValueObject;
        private AutoChartScheduleInfo ScheduleInfo;

        public FENROTORSerializeOne()
        {

        }

        public DataObject DataObjectValue
        {
            set
            {
                this.ValueObject = value;
            }

            get
            {
                return this.ValueObject;
            }
        }

        public AutoChartScheduleInfo AutoChartSchedule
        {
            set
            {
                this.ScheduleInfo = value;
            }

            get
            {
                return this.ScheduleInfo;
            }
        }

        public void GetObjectData()
        {

        }

        /// <summary>
        /// Rebuilds the object from the two named entries, in the order GetObjectData writes them.
        /// </summary>
        public FENROTORSerializeOne(SerializationInfo info, StreamingContext ctxt)
        {
            //Get the values from info and assign them to the 
            //appropriate properties. Make sure to cast the values 
            //to the proper type if necessary.

            ValueObject =
                  (DataObject)info.GetValue("DataObject", typeof(DataObject));
            // GetValue throws SerializationException when the name is absent; a stored null passes
            // through the cast as null.
            ScheduleInfo =
                  (AutoChartScheduleInfo)info.GetValue("AutoChartScheduleInfo", typeof(AutoChartScheduleInfo));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            //Use the AddValue method to specify serialized values.
            info.AddValue("DataObject", ValueObject);
            // A null schedule is written as a null entry, not skipped.
            info.AddValue("AutoChartScheduleInfo", ScheduleInfo);
            
        }
    }
}
