/*
 * Declares the remotely exposed contract for weighbridge data upload: it creates single weighings,
 * lists records or finds one by device and vehicle number, and submits a two-weighing ticket, and
 * CheckAsync tests by history id whether that ticket was already submitted.
 */
using System;
using System.Threading.Tasks;

using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

using Zalvotia.Ics.Weighbridge.Records.Dtos;

namespace Zalvotia.Ics.Weighbridge.Records
{
    public interface IWeighbridgeDataUploadRecordAppService : IRemoteService
    {
        /// <summary>
        /// Unlike the other methods, this returns a history DTO, not a record DTO.
        /// </summary>
        Task<WeighbridgeHistoryDto> CreateAsync(CreateWeighbridgeRecordDto input);

        Task<ListResultDto<WeighbridgeRecordDto>> GetListAsync();

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="deviceNo">设备编号</param>
        /// <param name="vehiceNo">汽车标识号/车牌号码</param>
        /// <returns></returns>
        Task<WeighbridgeRecordDto> GetAsync(string deviceNo, string vehiceNo);

        /// <summary>
        /// 检查是否已经被提交
        /// </summary>
        /// <param name="historyId"></param>
        /// <returns></returns>
        Task<bool> CheckAsync(Guid historyId);

        /// <summary>
        /// The input carries both weighings and links back to the history through SourceId.
        /// </summary>
        Task<WeighbridgeRecordDto> SubmitAsync(SubmitWeighbridgeRecordDto input);

    }
}
