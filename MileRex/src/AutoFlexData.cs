/*
 * Packages a DataObject and an AutoChartScheduleInfo into one WCF data contract so both travel
 * together; each property only reads or writes its private field, with no checks, so either may be
 * null.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using SoldeVo;

[DataContract]
[ServiceKnownType(typeof(AutoFlexData))]
public class AutoFlexData
{
    #region Initialization

    private DataObject ValueObject;
    private AutoChartScheduleInfo ScheduleInfo;
    #endregion Initialization

    #region Properties

    [DataMember]
    public DataObject DataObjectValue
    {
        get { return ValueObject; }
        set { ValueObject = value; }
    }

    [DataMember]
    public AutoChartScheduleInfo AutoChartSchedule
    {
        get { return ScheduleInfo; }
        set { ScheduleInfo = value; }
    }
    #endregion Properties

}
