/*
 * Device-facing endpoints that store uploaded weighings as histories, submit complete weigh
 * tickets as records, list all records, look up a vehicle's newest record and check whether a
 * history already has a record. Each action works directly on the injected DbContext and saves at
 * once.
 */
using Mapster;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Weighbridge.Records.Dtos;

namespace Zalvotia.Ics.Weighbridge.Records
{
    /// <summary>
    /// The device-side service, served as its own controller.
    /// </summary>
    [ApiController]
    [Controller]
    [Route("api/app/weighbridge-data-upload-record")]
    public class WeighbridgeDataUploadRecordAppService(WeighbridgeDbContext dbContext) : IWeighbridgeDataUploadRecordAppService
    {
        [HttpPost]
        public async Task<WeighbridgeHistoryDto> CreateAsync(CreateWeighbridgeRecordDto input)
        {
            // Mapster matches properties by name, so the Id has to be filled separately.
            var history = input.Adapt<WeighbridgeHistoryDto>();
            history.Id = input.HistoryId; // EF Core makes a new Guid where this is empty
            dbContext.Histories.Add(history);
            await dbContext.SaveChangesAsync();
            return history;
        }

        [HttpGet]
        public async Task<ListResultDto<WeighbridgeRecordDto>> GetListAsync()
        {
            return new ListResultDto<WeighbridgeRecordDto> { Items = await dbContext.Records.ToListAsync() };
        }

        [HttpGet("by-vehicle")]
        public Task<WeighbridgeRecordDto> GetAsync(string deviceNo, string vehiceNo)
        {
            // The query keys are deviceNo and vehiceNo, spelled as here. With no match the result
            // is null, which the tests receive as 204 No Content.
            return dbContext.FindLatestRecordAsync(deviceNo, vehiceNo);
        }

        [HttpPost("check")]
        public Task<bool> CheckAsync(Guid historyId)
        {
            // True once any record's SourceId equals the given history Id.
            return dbContext.Records.AnyAsync(x => x.SourceId == historyId);
        }

        [HttpPost("submit")]
        public async Task<WeighbridgeRecordDto> SubmitAsync(SubmitWeighbridgeRecordDto input)
        {
            var record = input.Adapt<WeighbridgeRecordDto>();
            dbContext.Records.Add(record);
            await dbContext.SaveChangesAsync();
            return record;
        }
    }
}
