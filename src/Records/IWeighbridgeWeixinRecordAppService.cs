/*
 * Contract for creating and updating weighbridge records; unlike the create-only DTO, its input
 * also carries image URLs beside the image bytes.
 */
using System.Threading.Tasks;

using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

using Zalvotia.Ics.Weighbridge.Records.Dtos;

namespace Zalvotia.Ics.Weighbridge.Records
{
    public interface IWeighbridgeWeixinRecordAppService : IRemoteService
    {
        Task<WeighbridgeRecordDto> CreateRecordAsync(CreateUpdateWeighbridgeRecordDto input);
        
        Task<WeighbridgeRecordDto> UpdateRecordAsync(CreateUpdateWeighbridgeRecordDto input);

    }
}
