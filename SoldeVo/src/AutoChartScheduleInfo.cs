/*
 * Holds one auto-chart job's settings as a plain data bag with no logic: when to run it (hourly,
 * daily, weekday flags or monthly), where and at what size to save the chart image, and whether
 * and to whom to mail it. Every property is a [DataMember], so DataContractSerializer writes and
 * reads them all.
 */
using System;
using System.Runtime.Serialization;

namespace SoldeVo
{
    [Serializable, DataContract]
    public class AutoChartScheduleInfo
    {
        public AutoChartScheduleInfo()
        {

        }

        /// <summary>
        /// A free string; nothing here ties it to which of the time fields below apply.
        /// </summary>
        [DataMember] public string UpdateType { get; set; }
        [DataMember] public int HourlyTime { get; set; }
        [DataMember] public string DailyTime { get; set; }
        [DataMember] public string MonthlyTime { get; set; }
        /// <summary>
        /// One independent flag per weekday, so any combination may be set.
        /// </summary>
        [DataMember] public bool D_Monday { get; set; }
        [DataMember] public bool D_Tuesday { get; set; }
        [DataMember] public bool D_Wednesday { get; set; }
        [DataMember] public bool D_Thursday { get; set; }
        [DataMember] public bool D_Friday { get; set; }
        [DataMember] public bool D_Saturday { get; set; }
        [DataMember] public bool D_Sunday { get; set; }
        /// <summary>
        /// The monthly settings mix an int date with string week and day selections.
        /// </summary>
        [DataMember] public string M_CheckValue { get; set; }
        [DataMember] public int M_Date { get; set; }
        [DataMember] public string M_Selected_Week { get; set; }
        [DataMember] public string M_Selected_Day { get; set; }

        [DataMember] public string ImageSavePath { get; set; }
        [DataMember] public string ImageName { get; set; }
        [DataMember] public int ImageWidth { get; set; }
        [DataMember] public int ImageHeight { get; set; }
        [DataMember] public string CurrentFileName { get; set; }
        [DataMember] public bool FixedFileName { get; set; }

        [DataMember] public bool SendMail { get; set; }
        [DataMember] public string SendMailTo { get; set; }
        [DataMember] public string MailSubject { get; set; }
        [DataMember] public string MailContent { get; set; }
        [DataMember] public bool UseForAllAutoChart { get; set; }
        [DataMember] public DateTime dtChartCreatedNow { get; set; }      
    }
}
