// Stand-in for the parts of ABP's Volo.Abp.Ddd.Application.Contracts and Volo.Abp.Authorization
// packages that this project names; those packages are not served here.
using System;
using System.Collections.Generic;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService : IRemoteService
    {
    }
}

namespace Volo.Abp.Application.Dtos
{
    [Serializable]
    public class ListResultDto<T>
    {
        public List<T> Items { get; set; }
    }
}

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule
    {
    }
}
