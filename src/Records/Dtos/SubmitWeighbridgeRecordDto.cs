using System;

namespace Zalvotia.Ics.Weighbridge.Records.Dtos
{
    /// <summary>
    /// Each weighing has its own time, plate image, weight and picture, suffixed 1 and 2; the two
    /// sets are filled independently of each other.
    /// </summary>
    [Serializable]
    public class SubmitWeighbridgeRecordDto
    {
        /// <summary>
        /// 设备编号(硬件机器编号)
        /// </summary>
        public string DeviceNo { get; set; }

        /// <summary>
        /// 汽车标识号(VIN)/车牌号码
        /// </summary>
        public string VehicleNo { get; set; }

        /// <summary>
        /// 第一次记录时间
        /// </summary>
        public DateTime RecordTime1 { get; set; }

        /// <summary>
        /// 第一次汽车标识号/车牌号码图片
        /// </summary>
        public byte[] VehicleNoImage1 { get; set; }

        /// <summary>
        /// 第一次总重（净荷重）
        /// </summary>
        public double Weight1 { get; set; }

        /// <summary>
        /// 第一次图片
        /// </summary>
        public byte[] Image1 { get; set; }

        /// <summary>
        /// 第二次记录时间
        /// </summary>
        public DateTime RecordTime2 { get; set; }

        /// <summary>
        /// 第二次汽车标识号/车牌号码图片
        /// </summary>
        public byte[] VehicleNoImage2 { get; set; }

        /// <summary>
        /// 第二次总重（净荷重）
        /// </summary>
        public double Weight2 { get; set; }

        /// <summary>
        /// 第二次图片 
        /// </summary>
        public byte[] Image2 { get; set; }

        /// <summary>
        /// 司机电话
        /// </summary>
        public string DriverPhone { get; set; }

        /// <summary>
        /// 货物名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string Specifications { get; set; }

        /// <summary>
        /// 运输（托运）单位
        /// </summary>
        public string ForwardingUnit { get; set; }

        /// <summary>
        /// 收货单位
        /// </summary>
        public string ReceivingUnit { get; set; }

        /// <summary>
        /// 磅单是否作废
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// WeightHistory中主键Id
        /// </summary>
        public Guid SourceId { get; set; }
    }
}
