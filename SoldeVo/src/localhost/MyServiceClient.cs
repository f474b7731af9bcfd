#pragma warning disable 1591

namespace SoldeVo.localhost {
    using System.Data;
    using System;
    using System.Diagnostics.Tracing;
    using System.ServiceModel;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MyServiceClient : System.ServiceModel.ClientBase<SoldeVo.localhost.IMyService>, SoldeVo.localhost.IMyService {
        public MyServiceClient() {
        }
        public MyServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public MyServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public MyServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public MyServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public SoldeVo.localhost.ClassCrypt GetClassCrypt() {
            return base.Channel.GetClassCrypt();
        }
        
        public SoldeVo.localhost.DataContractFlex[] GetDataContractAppName() {
            return base.Channel.GetDataContractAppName();
        }
        
        public System.Data.DataSet GetDataContractServerName() {
            return base.Channel.GetDataContractServerName();
        }
        
        public System.Data.DataSet GetDataAppNameDesc() {
            return base.Channel.GetDataAppNameDesc();
        }
        
        public System.Data.DataSet GetDataServerNameDesc() {
            return base.Channel.GetDataServerNameDesc();
        }
        
        public System.Data.DataSet GetServerGroupList() {
            return base.Channel.GetServerGroupList();
        }
        
        public System.Data.DataSet GetAppGroupList() {
            return base.Channel.GetAppGroupList();
        }
        
        public System.Data.DataSet GetUserNameGroupList() {
            return base.Channel.GetUserNameGroupList();
        }
        
        public System.Data.DataSet GetHostNameGroupList() {
            return base.Channel.GetHostNameGroupList();
        }
        
        public System.Data.DataSet GetDataSelectedHourList(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.GetDataSelectedHourList(obj);
        }
        
        public System.Data.DataSet GetDataFeatureListReport(SoldeVo.localhost.DataContractFlex objcont) {
            return base.Channel.GetDataFeatureListReport(objcont);
        }
        
        public System.Data.DataSet GetDBSizeDetails() {
            return base.Channel.GetDBSizeDetails();
        }
        
        public string getDBsize(string path) {
            return base.Channel.getDBsize(path);
        }
        
        public System.Data.DataSet DsDatabaseDiscrepencyReport(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.DsDatabaseDiscrepencyReport(obj);
        }
        
        public System.Data.DataSet DtsDrillDownListForDetailed(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.DtsDrillDownListForDetailed(obj);
        }
        
        public System.Data.DataSet GetDataForMinMaxAvgChart(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.GetDataForMinMaxAvgChart(obj);
        }
        
        public System.Data.DataSet GetDataForContinuousChart(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.GetDataForContinuousChart(obj);
        }
        
        public System.Data.DataSet GetDataForHistogramChart(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.GetDataForHistogramChart(obj);
        }
        
        public System.Data.DataSet GetDataForHoursChart(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.GetDataForHoursChart(obj);
        }
        
        public System.Data.DataSet GetDataForHoursChart_AvoidConcurrentUsage(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.GetDataForHoursChart_AvoidConcurrentUsage(obj);
        }
        
        public System.DateTime sbrGetOldestDate() {
            return base.Channel.sbrGetOldestDate();
        }
        
        public System.DateTime sbrGetNewestDate() {
            return base.Channel.sbrGetNewestDate();
        }
        
        public long GetMaxLicForDetailedTable(string strAppName, bool bCheck) {
            return base.Channel.GetMaxLicForDetailedTable(strAppName, bCheck);
        }
        
        public long GetAppGroupMaxLic(string strAppName) {
            return base.Channel.GetAppGroupMaxLic(strAppName);
        }
        
        public long GetServGroupMaxLic(string strServName) {
            return base.Channel.GetServGroupMaxLic(strServName);
        }
        
        public string testcontract() {
            return base.Channel.testcontract();
        }
        
        public int iLogTblRowsCount() {
            return base.Channel.iLogTblRowsCount();
        }
        
        public void GetDataForSamplingInterval() {
            base.Channel.GetDataForSamplingInterval();
        }
        
        public void SamplingUpdateTemp() {
            base.Channel.SamplingUpdateTemp();
        }
        
        public void ClearSampledData() {
            base.Channel.ClearSampledData();
        }
        
        public void UpdateTempTable() {
            base.Channel.UpdateTempTable();
        }
        
        public void ClearPrevDataInTempTable() {
            base.Channel.ClearPrevDataInTempTable();
        }
        
        public int GetPrecisionValue() {
            return base.Channel.GetPrecisionValue();
        }
        
        public bool CheckAccessDBSize(ref string Result) {
            return base.Channel.CheckAccessDBSize(ref Result);
        }
        
        public int SamplingTempTableRowCount() {
            return base.Channel.SamplingTempTableRowCount();
        }
        
        public System.Data.DataSet GetDataForUniqueUserChart(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.GetDataForUniqueUserChart(obj);
        }
        
        public string[] GetDBDetails() {
            return base.Channel.GetDBDetails();
        }
        
        public bool CancellSamplingData() {
            return base.Channel.CancellSamplingData();
        }
        
        public bool CheckSamplingProgress() {
            return base.Channel.CheckSamplingProgress();
        }
        
        public string GetServerVersion() {
            return base.Channel.GetServerVersion();
        }
        
        public System.Data.DataSet DenialsCalculationForDrillDown(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.DenialsCalculationForDrillDown(obj);
        }
        
        public string GetGroupItems(string strGroupOption, string arlGroup) {
            return base.Channel.GetGroupItems(strGroupOption, arlGroup);
        }
        
        public System.Data.DataSet DsMinMaxAvgListReport(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.DsMinMaxAvgListReport(obj);
        }
        
        public System.Data.DataSet DetailedTabDropDwnFilter() {
            return base.Channel.DetailedTabDropDwnFilter();
        }
        
        public int TestCheckFunction() {
            return base.Channel.TestCheckFunction();
        }
        
        public System.Data.DataSet GetDataForDetailedListReport(string strGrpName, string strOption, string strInterval, string strDtFromTo, string strTimeFrame, string strWeekDys, bool bMultiplyByTime, bool bDuplicateUsage, SoldeVo.localhost.DataContractFlex objcont) {
            return base.Channel.GetDataForDetailedListReport(strGrpName, strOption, strInterval, strDtFromTo, strTimeFrame, strWeekDys, bMultiplyByTime, bDuplicateUsage, objcont);
        }
        
        public System.Data.DataSet GetDataForContinuousChart_Aggregation(SoldeVo.localhost.DataContractFlex obj) {
            return base.Channel.GetDataForContinuousChart_Aggregation(obj);
        }
    }
}
#pragma warning restore 1591
