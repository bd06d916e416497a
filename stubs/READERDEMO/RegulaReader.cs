// Stand-in for the Regula document reader driver's COM interface (READERDEMO). The driver is a COM
// server that drives a device and can't be created on this machine: this declares only the members
// that RegulaDocumentReader uses, and no class implements it.
namespace READERDEMO
{
    public interface RegulaReader
    {
        bool DoOCRAnalize { get; set; }
        bool DoBARCODE { get; set; }
        bool DoGraphics { get; set; }
        bool DoVisualOCR { get; set; }
        bool DoRFID { get; set; }
        int RFIDBaudrate { get; set; }
        int RFIDBufferSize { get; set; }
        bool RFIDISOStrict { get; set; }
        int RFIDDatagroups { get; set; }
        bool RFIDReadWithoutMRZ { get; set; }

        bool ChipWasDetected { get; }
        object BAC { get; }
        object CheckStatusRFIDPACE { get; }
        object CheckStatusRFIDPA { get; }
        object CheckStatusRFIDCA { get; }
        object CheckStatusRFIDAA { get; }

        void GetImages();
        void ClearResults();
        object GetReaderFileImageByLightIndexAndPageIndex(int ALight, int APageIndex);
        object GetRFIDDGRawData(int ADataGroup);
        object GetRFIDGraphicsFileImageByFieldType(int AFieldType);

        event IRegulaReaderEvents_OnImageReadyEventHandler OnImageReady;
        event IRegulaReaderEvents_OnProcessingStartedEventHandler OnProcessingStarted;
        event IRegulaReaderEvents_OnProcessingFinishedEventHandler OnProcessingFinished;
    }
}
