using System;

namespace Zalvotia.Ics.Weighbridge.Records.Dtos
{
    /// <summary>
    /// One uploaded weighing; its Id is the HistoryId that a record's SourceId refers to.
    /// </summary>
    [Serializable]
    public class WeighbridgeHistoryDto
    {
        public Guid Id { get; set; }

        public string DeviceNo { get; set; }

        public DateTime RecordTime { get; set; }

        public string VehicleNo { get; set; }

        public byte[] VehicleNoImage { get; set; }

        public double Weight { get; set; }

        public byte[] Image { get; set; }
    }
}
