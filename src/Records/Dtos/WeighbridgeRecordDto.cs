using System;

namespace Zalvotia.Ics.Weighbridge.Records.Dtos
{
    /// <summary>
    /// A weigh ticket: every field of SubmitWeighbridgeRecordDto, plus the picture URLs of each
    /// weighing.
    /// </summary>
    [Serializable]
    public class WeighbridgeRecordDto : SubmitWeighbridgeRecordDto
    {
        public Guid Id { get; set; }

        /// <summary>
        /// 第一次汽车标识号/车牌号码图片Url地址
        /// </summary>
        public string VehicleNoImageUrl1 { get; set; }

        /// <summary>
        /// 第一次图片url地址
        /// </summary>
        public string ImageUrl1 { get; set; }

        /// <summary>
        /// 第二次汽车标识号/车牌号码图片Url地址
        /// </summary>
        public string VehicleNoImageUrl2 { get; set; }

        /// <summary>
        /// 第二次图片url地址
        /// </summary>
        public string ImageUrl2 { get; set; }
    }
}
