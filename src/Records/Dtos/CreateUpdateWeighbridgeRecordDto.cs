using System;

namespace Zalvotia.Ics.Weighbridge.Records.Dtos
{
    /// <summary>
    /// This DTO can carry each picture both as raw bytes and as a URL, so a caller may send either
    /// form.
    /// </summary>
    [Serializable]
    public class CreateUpdateWeighbridgeRecordDto
    {
        /// <summary>
        /// 设备编号(硬件机器编号)
        /// </summary>
        public string DeviceNo { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime RecordTime { get; set; }

        /// <summary>
        /// 汽车标识号(VIN)/车牌号码
        /// </summary>
        public string VehicleNo { get; set; }

        /// <summary>
        /// 汽车标识号/车牌号码图片
        /// </summary>
        public byte[] VehicleNoImage { get; set; }

        /// <summary>
        /// 汽车标识号/车牌号码图片Url地址
        /// </summary>
        public string VehicleNoImageUrl { get; set; }

        /// <summary>
        /// 总重（净荷重）
        /// </summary>
        public double Weight { get; set; }

        /// <summary>
        /// 图片 
        /// </summary>
        public byte[] Image { get; set; }

        /// <summary>
        /// 图片url地址
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// WeightHistory中主键Id
        /// </summary>
        public Guid HistoryId { get; set; }
    }
}
