/*
 * ABP module for the weighbridge data-upload application contracts, with no body of its own;
 * DependsOn makes ABP load the domain-shared, contracts, DDD, authorization and upload modules
 * before this one.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Weighbridge;
using Zalvotia.Abp.Upload;

namespace Zalvotia.Ics.Weighbridge
{
    [DependsOn(typeof(WeighbridgeDomainSharedModule),
        typeof(WeighbridgeApplicationContractsModule),
        typeof(AbpDddApplicationContractsModule),
        typeof(AbpAuthorizationModule),
        typeof(UploadApplicationContractsModule))]
    public class WeighbridgeDataUploadApplicationContractsModule : AbpModule
    {
    }
}
