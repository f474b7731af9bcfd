/*
 * Holds the same DataObject and AutoChartScheduleInfo pair as a custom-serialized type:
 * GetObjectData writes both fields under fixed keys and the two-argument constructor reads them
 * back under those keys, so the key strings in both places must stay identical.
 */
using System;
using System.Runtime.Serialization;
using SoldeVo;

[Serializable]
public class FENROTORSerialize : ISerializable
{
    #region Initialization

    private DataObject ValueObject;
    private AutoChartScheduleInfo ScheduleInfo;
    #endregion Initialization

    #region Constructor

    public FENROTORSerialize()
    {

    }
    #endregion Constructor


    #region Deserialization constructor

    /// <summary>
    /// The formatter calls this constructor instead of the parameterless one; GetValue throws
    /// SerializationException when a key is missing, so data written without both entries cannot be
    /// read back.
    /// </summary>
    public FENROTORSerialize(SerializationInfo info, StreamingContext ctxt)
    {
        ValueObject = (DataObject)info.GetValue("DataObject", typeof(DataObject));
        ScheduleInfo = (AutoChartScheduleInfo)info.GetValue("AutoChartScheduleInfo", typeof(AutoChartScheduleInfo));
    }
    #endregion Deserialization constructor

    #region Properties

    public DataObject DataObjectValue
    {
        get { return ValueObject; }
        set { ValueObject = value; }
    }

    public AutoChartScheduleInfo AutoChartSchedule
    {
        get { return ScheduleInfo; }
        set { ScheduleInfo = value; }
    }

    #endregion Properties

    #region Implementation of ISerializable interface

    public void GetObjectData() { }

    public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
    {
        info.AddValue("DataObject", ValueObject);
        info.AddValue("AutoChartScheduleInfo", ScheduleInfo);
    }
    #endregion Implementation of ISerializable interface


}
