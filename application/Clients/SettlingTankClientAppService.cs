/*
 * Keeps test sources in a concurrent dictionary keyed by a new Guid and serves create, read, list,
 * update and delete over it. Each public method first awaits CheckPermissionAsync with the
 * permission for its action, so a refusal throws AbpAuthorizationException before the store is
 * touched. Create and Update both fill a dto through Map. Get and Update look the entry up through
 * Find, which throws for an unknown id. The service is registered as a singleton, so all callers
 * share one dictionary.
 */
using Zalvotia.Ics.SettlingTank.Clients.Dtos;
using Zalvotia.Ics.SettlingTank.Permissions;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.SettlingTank.Clients
{
    /// <summary>
    /// 测试源服务. Test sources are held in memory for the life of the application, since no
    /// database layer is served here.
    /// </summary>
    [RemoteService(Name = SettlingTankRemoteServiceConsts.RemoteServiceName)]
    public class SettlingTankClientAppService : ISettlingTankClientAppService, ISingletonDependency
    {
        /// <summary>
        /// Holds the same dto objects that are returned to callers, so editing a returned dto also
        /// edits the stored one.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, SettlingTankClientDto> _clients = new ConcurrentDictionary<Guid, SettlingTankClientDto>();
        private readonly IPermissionChecker _permissionChecker;

        public SettlingTankClientAppService(IPermissionChecker permissionChecker)
        {
            _permissionChecker = permissionChecker;
        }

        public async Task<SettlingTankClientDto> GetAsync(Guid id)
        {
            await CheckPermissionAsync(SettlingTankPermissions.SettlingTankClient.Default);
            return Find(id);
        }

        /// <summary>
        /// Ordered by input.Sorting, such as "Name desc", or by Code when it is empty.
        /// </summary>
        public async Task<PagedResultDto<SettlingTankClientDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        {
            await CheckPermissionAsync(SettlingTankPermissions.SettlingTankClient.Default);
            // Values is a snapshot taken once, so the page and clients.Count come from the same
            // set even if another caller adds or removes meanwhile.
            var clients = _clients.Values;
            // Dynamic LINQ parses the sort text against SettlingTankClientDto's properties, and a
            // name that is no property makes it throw; with 5 entries, SkipCount 4 and
            // MaxResultCount 10 give a page of one.
            var page = clients.AsQueryable()
                .OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? nameof(SettlingTankClientDto.Code) : input.Sorting)
                .Skip(input.SkipCount)
                .Take(input.MaxResultCount)
                .ToList();
            // The total counts the whole store, not the page, so a client can work out how many
            // pages there are.
            return new PagedResultDto<SettlingTankClientDto>(clients.Count, page);
        }

        public async Task<SettlingTankClientDto> CreateAsync(CreateUpdateSettlingTankClientDto input)
        {
            await CheckPermissionAsync(SettlingTankPermissions.SettlingTankClient.Create);
            // Code is not checked against existing entries, so two test sources may share one.
            var client = Map(input, new SettlingTankClientDto { Id = Guid.NewGuid() });
            _clients[client.Id] = client;
            return client;
        }

        public async Task<SettlingTankClientDto> UpdateAsync(Guid id, CreateUpdateSettlingTankClientDto input)
        {
            await CheckPermissionAsync(SettlingTankPermissions.SettlingTankClient.Update);
            // Map edits the stored dto in place, so nothing has to be written back to the
            // dictionary; an unknown id throws in Find before anything changes.
            return Map(input, Find(id));
        }

        public async Task DeleteAsync(Guid id)
        {
            await CheckPermissionAsync(SettlingTankPermissions.SettlingTankClient.Delete);
            // TryRemove passes over an id that is not there, so deleting twice or deleting an
            // unknown id does not throw.
            _clients.TryRemove(id, out _);
        }

        /// <summary>
        /// 获取全部数据, by Code
        /// </summary>
        public async Task<ListResultDto<SettlingTankClientDto>> GetAllListAsync()
        {
            await CheckPermissionAsync(SettlingTankPermissions.SettlingTankClient.Default);
            return new ListResultDto<SettlingTankClientDto>(_clients.Values.OrderBy(client => client.Code).ToList());
        }

        private SettlingTankClientDto Find(Guid id)
        {
            return _clients.TryGetValue(id, out var client) ? client : throw new AbpException("There is no test source with id " + id);
        }

        /// <summary>
        /// Copies every input field onto the target and returns it, so the same code fills a new
        /// dto and a stored one; Id is left as it is.
        /// </summary>
        private static SettlingTankClientDto Map(CreateUpdateSettlingTankClientDto input, SettlingTankClientDto client)
        {
            client.Code = input.Code;
            client.Name = input.Name;
            client.AlarmSettingId = input.AlarmSettingId;
            client.Remark = input.Remark;
            client.MessageCenterGroupId = input.MessageCenterGroupId;
            return client;
        }

        private async Task CheckPermissionAsync(string name)
        {
            if (!await _permissionChecker.IsGrantedAsync(name))
            {
                // The message names the permission that was refused.
                throw new AbpAuthorizationException("Permission not granted: " + name);
            }
        }
    }
}
