namespace SoldeVo.localhost {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="localhost.IMyService")]
    public interface IMyService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetClassCrypt", ReplyAction="http://tempuri.org/IMyService/GetClassCryptResponse")]
        ClassCrypt GetClassCrypt();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataContractAppName", ReplyAction="http://tempuri.org/IMyService/GetDataContractAppNameResponse")]
        DataContractFlex[] GetDataContractAppName();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataContractServerName", ReplyAction="http://tempuri.org/IMyService/GetDataContractServerNameResponse")]
        System.Data.DataSet GetDataContractServerName();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataAppNameDesc", ReplyAction="http://tempuri.org/IMyService/GetDataAppNameDescResponse")]
        System.Data.DataSet GetDataAppNameDesc();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataServerNameDesc", ReplyAction="http://tempuri.org/IMyService/GetDataServerNameDescResponse")]
        System.Data.DataSet GetDataServerNameDesc();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetServerGroupList", ReplyAction="http://tempuri.org/IMyService/GetServerGroupListResponse")]
        System.Data.DataSet GetServerGroupList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetAppGroupList", ReplyAction="http://tempuri.org/IMyService/GetAppGroupListResponse")]
        System.Data.DataSet GetAppGroupList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetUserNameGroupList", ReplyAction="http://tempuri.org/IMyService/GetUserNameGroupListResponse")]
        System.Data.DataSet GetUserNameGroupList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetHostNameGroupList", ReplyAction="http://tempuri.org/IMyService/GetHostNameGroupListResponse")]
        System.Data.DataSet GetHostNameGroupList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataSelectedHourList", ReplyAction="http://tempuri.org/IMyService/GetDataSelectedHourListResponse")]
        System.Data.DataSet GetDataSelectedHourList(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataFeatureListReport", ReplyAction="http://tempuri.org/IMyService/GetDataFeatureListReportResponse")]
        System.Data.DataSet GetDataFeatureListReport(DataContractFlex objcont);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDBSizeDetails", ReplyAction="http://tempuri.org/IMyService/GetDBSizeDetailsResponse")]
        System.Data.DataSet GetDBSizeDetails();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/getDBsize", ReplyAction="http://tempuri.org/IMyService/getDBsizeResponse")]
        string getDBsize(string path);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/DsDatabaseDiscrepencyReport", ReplyAction="http://tempuri.org/IMyService/DsDatabaseDiscrepencyReportResponse")]
        System.Data.DataSet DsDatabaseDiscrepencyReport(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/DtsDrillDownListForDetailed", ReplyAction="http://tempuri.org/IMyService/DtsDrillDownListForDetailedResponse")]
        System.Data.DataSet DtsDrillDownListForDetailed(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataForMinMaxAvgChart", ReplyAction="http://tempuri.org/IMyService/GetDataForMinMaxAvgChartResponse")]
        System.Data.DataSet GetDataForMinMaxAvgChart(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataForContinuousChart", ReplyAction="http://tempuri.org/IMyService/GetDataForContinuousChartResponse")]
        System.Data.DataSet GetDataForContinuousChart(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataForHistogramChart", ReplyAction="http://tempuri.org/IMyService/GetDataForHistogramChartResponse")]
        System.Data.DataSet GetDataForHistogramChart(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataForHoursChart", ReplyAction="http://tempuri.org/IMyService/GetDataForHoursChartResponse")]
        System.Data.DataSet GetDataForHoursChart(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataForHoursChart_AvoidConcurrentUsage", ReplyAction="http://tempuri.org/IMyService/GetDataForHoursChart_AvoidConcurrentUsageResponse")]
        System.Data.DataSet GetDataForHoursChart_AvoidConcurrentUsage(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/sbrGetOldestDate", ReplyAction="http://tempuri.org/IMyService/sbrGetOldestDateResponse")]
        System.DateTime sbrGetOldestDate();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/sbrGetNewestDate", ReplyAction="http://tempuri.org/IMyService/sbrGetNewestDateResponse")]
        System.DateTime sbrGetNewestDate();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetMaxLicForDetailedTable", ReplyAction="http://tempuri.org/IMyService/GetMaxLicForDetailedTableResponse")]
        long GetMaxLicForDetailedTable(string strAppName, bool bCheck);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetAppGroupMaxLic", ReplyAction="http://tempuri.org/IMyService/GetAppGroupMaxLicResponse")]
        long GetAppGroupMaxLic(string strAppName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetServGroupMaxLic", ReplyAction="http://tempuri.org/IMyService/GetServGroupMaxLicResponse")]
        long GetServGroupMaxLic(string strServName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/testcontract", ReplyAction="http://tempuri.org/IMyService/testcontractResponse")]
        string testcontract();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/iLogTblRowsCount", ReplyAction="http://tempuri.org/IMyService/iLogTblRowsCountResponse")]
        int iLogTblRowsCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataForSamplingInterval", ReplyAction="http://tempuri.org/IMyService/GetDataForSamplingIntervalResponse")]
        void GetDataForSamplingInterval();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/SamplingUpdateTemp", ReplyAction="http://tempuri.org/IMyService/SamplingUpdateTempResponse")]
        void SamplingUpdateTemp();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/ClearSampledData", ReplyAction="http://tempuri.org/IMyService/ClearSampledDataResponse")]
        void ClearSampledData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/UpdateTempTable", ReplyAction="http://tempuri.org/IMyService/UpdateTempTableResponse")]
        void UpdateTempTable();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/ClearPrevDataInTempTable", ReplyAction="http://tempuri.org/IMyService/ClearPrevDataInTempTableResponse")]
        void ClearPrevDataInTempTable();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetPrecisionValue", ReplyAction="http://tempuri.org/IMyService/GetPrecisionValueResponse")]
        int GetPrecisionValue();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/CheckAccessDBSize", ReplyAction="http://tempuri.org/IMyService/CheckAccessDBSizeResponse")]
        bool CheckAccessDBSize(ref string Result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/SamplingTempTableRowCount", ReplyAction="http://tempuri.org/IMyService/SamplingTempTableRowCountResponse")]
        int SamplingTempTableRowCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataForUniqueUserChart", ReplyAction="http://tempuri.org/IMyService/GetDataForUniqueUserChartResponse")]
        System.Data.DataSet GetDataForUniqueUserChart(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDBDetails", ReplyAction="http://tempuri.org/IMyService/GetDBDetailsResponse")]
        string[] GetDBDetails();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/CancellSamplingData", ReplyAction="http://tempuri.org/IMyService/CancellSamplingDataResponse")]
        bool CancellSamplingData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/CheckSamplingProgress", ReplyAction="http://tempuri.org/IMyService/CheckSamplingProgressResponse")]
        bool CheckSamplingProgress();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetServerVersion", ReplyAction="http://tempuri.org/IMyService/GetServerVersionResponse")]
        string GetServerVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/DenialsCalculationForDrillDown", ReplyAction="http://tempuri.org/IMyService/DenialsCalculationForDrillDownResponse")]
        System.Data.DataSet DenialsCalculationForDrillDown(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetGroupItems", ReplyAction="http://tempuri.org/IMyService/GetGroupItemsResponse")]
        string GetGroupItems(string strGroupOption, string arlGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/DsMinMaxAvgListReport", ReplyAction="http://tempuri.org/IMyService/DsMinMaxAvgListReportResponse")]
        System.Data.DataSet DsMinMaxAvgListReport(DataContractFlex obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/DetailedTabDropDwnFilter", ReplyAction="http://tempuri.org/IMyService/DetailedTabDropDwnFilterResponse")]
        System.Data.DataSet DetailedTabDropDwnFilter();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/TestCheckFunction", ReplyAction="http://tempuri.org/IMyService/TestCheckFunctionResponse")]
        int TestCheckFunction();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataForDetailedListReport", ReplyAction="http://tempuri.org/IMyService/GetDataForDetailedListReportResponse")]
        System.Data.DataSet GetDataForDetailedListReport(string strGrpName, string strOption, string strInterval, string strDtFromTo, string strTimeFrame, string strWeekDys, bool bMultiplyByTime, bool bDuplicateUsage, DataContractFlex objcont);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMyService/GetDataForContinuousChart_Aggregation", ReplyAction="http://tempuri.org/IMyService/GetDataForContinuousChart_AggregationResponse")]
        System.Data.DataSet GetDataForContinuousChart_Aggregation(DataContractFlex obj);
    }
}
