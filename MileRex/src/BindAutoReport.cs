/*
 * Wraps one AutoReportBind as a data contract that is also Serializable; the property stores and
 * returns the given reference, null included.
 */
using System;
using System.Runtime.Serialization;

[Serializable]
[DataContract]
public class BindAutoReport
{
    #region Initialization

    private AutoReportBind ValueObject;
    #endregion Initialization

    #region Properties

    [DataMember]
    public AutoReportBind DataObjectValue
    {
        get { return ValueObject; }
        set { ValueObject = value; }
    }

    #endregion Properties
}
