/*
 * Names the stages of an export and, from 21 up, the stages of generating its data set, then adds
 * alias names that reuse those numbers. Members without a value count on from the one before, so
 * inserting a member renumbers every member after it.
 */
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Simple serves as a ExportStatus enum to match the ExportStatus
    /// enum in NHIS.Models namespace
    /// </summary>
    public enum ExportStatus
    {
        /// <summary>
        /// Zero, so an ExportStatus that is never assigned reads as NotExporting, or as its alias
        /// STOPPED.
        /// </summary>
        NotExporting = 0,
        InitializingExportProcess,
        RetrievingClientData,
        RetrievingOrganizationData,
        RetrievingCustomLookupData,
        HashingClientIDs,
        FinalizingExportData,
        SerializingObject,
        CompressingData,
        EncryptingData,
        UploadingExportFile,
        Error,
        Complete,
        RetrievingBedCountHistory,
        // Data set generation
        StartingGenerationOfExportData = 21,
        /// <summary>
        /// Counting resumes from 21, so this member is 22 and GeneratingBedCountHistoryData is 30;
        /// no member has a value from 14 to 20.
        /// </summary>
        DeletingExistingData,
        GeneratingOrganizationData,
        GeneratingClientData,
        GeneratingStayData,
        GeneratingTurnawayData,
        GeneratingIndicatorData,
        GeneratingCustomLookupData,
        FinishedGeneratingData,
        GeneratingBedCountHistoryData,
        /// <summary>
        /// Each alias shares its target's number, so ToString may print either name and a switch
        /// cannot list both. BedCountHistoryRetrieved and GeneratingExportData are both 5.
        /// </summary>
        STOPPED = NotExporting,
        InProgress = InitializingExportProcess,
        ExtractingData = RetrievingClientData,
        ExtractedData = RetrievingOrganizationData,
        OrganizationExtracted = RetrievingCustomLookupData,
        RetrievingBedCount = RetrievingBedCountHistory,
        BedCountHistoryRetrieved = HashingClientIDs,
        GeneratingExportData = HashingClientIDs,
        HashedData = FinalizingExportData,
        BuildXMLDocument = SerializingObject,
        BuildCompressedData = CompressingData,
        BuildEncryptedData = EncryptingData,
        UploadingExport = UploadingExportFile,
        Completed = Complete,
        COMMANDSTART = StartingGenerationOfExportData,
        OperationsCompleting = StartingGenerationOfExportData

    };
}
