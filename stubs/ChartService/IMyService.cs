// Stand-in for the FlexReport Chart Service ("FENROTOR FlexReport Chart Service.exe"): the service contract,
// with only the operations this repository calls, named and namespaced as SoldeVo/src/localhost/IMyService.cs
// so that the actions on the wire are http://tempuri.org/IMyService/<operation>.
using System.Data;
using System.ServiceModel;
using SoldeVo.localhost;

namespace ChartService
{
    /// <summary>
    /// WCF contract whose Name, Namespace and ConfigurationName fix each operation's SOAP action
    /// and the contract name config files use; CheckAccessDBSize's ref Result travels both ways.
    /// </summary>
    [ServiceContract(Name = "IMyService", Namespace = "http://tempuri.org/", ConfigurationName = "localhost.IMyService")]
    public interface IMyService
    {
        [OperationContract]
        ClassCrypt GetClassCrypt();

        [OperationContract]
        bool CheckAccessDBSize(ref string Result);

        [OperationContract]
        bool CheckSamplingProgress();

        [OperationContract]
        string testcontract();

        [OperationContract]
        DataSet GetDataForContinuousChart(DataContractFlex obj);

        [OperationContract]
        DataSet GetDataForContinuousChart_Aggregation(DataContractFlex obj);

        [OperationContract]
        DataSet GetDataForMinMaxAvgChart(DataContractFlex obj);

        [OperationContract]
        DataSet GetDataForHistogramChart(DataContractFlex obj);

        [OperationContract]
        DataSet GetDataForHoursChart(DataContractFlex obj);

        [OperationContract]
        DataSet GetDataForHoursChart_AvoidConcurrentUsage(DataContractFlex obj);

        [OperationContract]
        DataSet GetDataForUniqueUserChart(DataContractFlex obj);

        [OperationContract]
        DataSet GetDataForDetailedListReport(string strGrpName, string strOption, string strInterval, string strDtFromTo, string strTimeFrame, string strWeekDys, bool bMultiplyByTime, bool bDuplicateUsage, DataContractFlex objcont);

        [OperationContract]
        long GetMaxLicForDetailedTable(string strAppName, bool bCheck);

        [OperationContract]
        long GetAppGroupMaxLic(string strAppName);

        [OperationContract]
        long GetServGroupMaxLic(string strServName);
    }
}
