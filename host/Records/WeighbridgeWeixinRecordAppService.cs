/*
 * WeChat-facing endpoints that build a weigh ticket over two weighings. A POST opens a record
 * holding the first weighing, and a PUT writes the second weighing into the newest record of the
 * same device and vehicle. The two calls share nothing but the database, so a PUT finds only what
 * an earlier POST or device submit stored.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Weighbridge.Records.Dtos;

namespace Zalvotia.Ics.Weighbridge.Records
{
    /// <summary>
    /// The WeChat-side service, served as its own controller; ControllerBase gives it the response for a 404.
    /// </summary>
    [ApiController]
    [Route("api/app/weighbridge-weixin-record/record")]
    public class WeighbridgeWeixinRecordAppService(WeighbridgeDbContext dbContext) : ControllerBase, IWeighbridgeWeixinRecordAppService
    {
        [HttpPost]
        public async Task<WeighbridgeRecordDto> CreateRecordAsync(CreateUpdateWeighbridgeRecordDto input)
        {
            // The input's single weighing goes into the slot-1 fields. Slot 2 keeps its defaults
            // until an update.
            var record = new WeighbridgeRecordDto
            {
                DeviceNo = input.DeviceNo,
                VehicleNo = input.VehicleNo,
                RecordTime1 = input.RecordTime,
                VehicleNoImage1 = input.VehicleNoImage,
                VehicleNoImageUrl1 = input.VehicleNoImageUrl,
                Weight1 = input.Weight,
                Image1 = input.Image,
                ImageUrl1 = input.ImageUrl,
                SourceId = input.HistoryId
            };
            dbContext.Records.Add(record);
            await dbContext.SaveChangesAsync();
            return record;
        }

        [HttpPut]
        public async Task<WeighbridgeRecordDto> UpdateRecordAsync(CreateUpdateWeighbridgeRecordDto input)
        {
            // The newest record is chosen by RecordTime1, so when one vehicle has several open
            // records, only the latest is completed.
            var record = await dbContext.FindLatestRecordAsync(input.DeviceNo, input.VehicleNo);
            if (record == null)
            {
                // The status set here stays 404 for the null result, as the tests check.
                Response.StatusCode = StatusCodes.Status404NotFound;
                return null;
            }

            record.RecordTime2 = input.RecordTime;
            record.VehicleNoImage2 = input.VehicleNoImage;
            record.VehicleNoImageUrl2 = input.VehicleNoImageUrl;
            record.Weight2 = input.Weight;
            record.Image2 = input.Image;
            record.ImageUrl2 = input.ImageUrl;
            // The record came from a tracked query, so saving writes the changed slot-2 fields.
            await dbContext.SaveChangesAsync();
            return record;
        }
    }
}
