/*
 * Declares the WCF contract for the auto-chart service: each method marked OperationContract is a
 * remote operation that clients can call once a host exposes an implementation.
 */
using System.Collections.Generic;
using System.ServiceModel;
using log4net;
using SoldeVo;

[ServiceContract]
public interface IMyAutoService
{   
    #region Auto Chart Service

    [OperationContract]
    void SetSerialize(AutoFlexData value);

    [OperationContract]
    void StartAutoChartService();

    [OperationContract]
    List<string> GetReportList(int iFileType);

    [OperationContract]
    string DeleteReport(int iFileType, List<string> Collection);



    [OperationContract]
    void StartExistingFile();

    [OperationContract]
    string TestConnection();               

    [OperationContract]
    AutoReportBind GetDeSerializeSelectedRptValues(string strFilename);

    [OperationContract]
    AutoChartScheduleInfo GetDeSerializeScheduleData(string strFileName);
    
    /// <summary>
    /// Takes the same data object and schedule pair that CallChartCls.ChartServicecls dispatches
    /// on.
    /// </summary>
    [OperationContract]
    void CreateAutoChart(DataObject ObjData, AutoChartScheduleInfo objSchedule);

    #endregion
}
