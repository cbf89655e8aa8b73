/*
 * Runs the test-source service inside a started application, with the module on ("true") or off
 * (null) as given to StartAsync. One test takes a single store through create, read, paged and
 * sorted listing, update and delete. The others check the refusal while the module is off and the
 * error for an unknown id.
 */
using Zalvotia.Ics.SettlingTank.Clients;
using Zalvotia.Ics.SettlingTank.Clients.Dtos;
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Authorization;
using Xunit;

namespace Zalvotia.Ics.SettlingTank
{
    public class SettlingTankClientAppServiceTests
    {
        [Fact]
        public async Task Test_sources_are_created_read_listed_updated_and_deleted()
        {
            using var application = await SettlingTankTestModule.StartAsync<SettlingTankApplicationModule>("true");
            var service = application.ServiceProvider.GetRequiredService<ISettlingTankClientAppService>();

            // B is created before A and their names run the other way, so ordering by Code and
            // ordering by Name give different orders.
            var b = await service.CreateAsync(new CreateUpdateSettlingTankClientDto { Code = "B", Name = "Alpha", Remark = "1号" });
            var a = await service.CreateAsync(new CreateUpdateSettlingTankClientDto { Code = "A", Name = "Zeta" });
            Assert.Equal("1号", (await service.GetAsync(b.Id)).Remark);

            // With no Sorting the order is by Code, A then B; MaxResultCount 1 keeps only A, while
            // TotalCount still counts both.
            var byCode = await service.GetListAsync(new PagedAndSortedResultRequestDto { MaxResultCount = 1 });
            Assert.Equal(2, byCode.TotalCount);
            Assert.Equal(a.Id, Assert.Single(byCode.Items).Id);
            // By Name, Alpha (B) comes before Zeta (A), so SkipCount 1 leaves only A.
            var byName = await service.GetListAsync(new PagedAndSortedResultRequestDto { Sorting = "Name", SkipCount = 1 });
            Assert.Equal(a.Id, Assert.Single(byName.Items).Id);

            // Code changes from B to C but the Id stays the same, so the list by Code becomes A,
            // C.
            await service.UpdateAsync(b.Id, new CreateUpdateSettlingTankClientDto { Code = "C", Name = "Beta" });
            Assert.Equal("Beta", (await service.GetAsync(b.Id)).Name);
            Assert.Equal(new[] { "A", "C" }, (await service.GetAllListAsync()).Items.Select(client => client.Code));

            await service.DeleteAsync(a.Id);
            Assert.Equal(b.Id, Assert.Single((await service.GetAllListAsync()).Items).Id);
        }

        [Fact]
        public async Task Test_source_calls_are_refused_while_the_module_is_off()
        {
            using var application = await SettlingTankTestModule.StartAsync<SettlingTankApplicationModule>(null);
            var service = application.ServiceProvider.GetRequiredService<ISettlingTankClientAppService>();

            // A write and a read are both refused while the module is off.
            await Assert.ThrowsAsync<AbpAuthorizationException>(() => service.CreateAsync(new CreateUpdateSettlingTankClientDto { Code = "A" }));
            await Assert.ThrowsAsync<AbpAuthorizationException>(() => service.GetAllListAsync());
        }

        [Fact]
        public async Task Getting_an_unknown_test_source_throws_naming_it()
        {
            using var application = await SettlingTankTestModule.StartAsync<SettlingTankApplicationModule>("true");
            var id = Guid.NewGuid();

            var exception = await Assert.ThrowsAsync<AbpException>(() => application.ServiceProvider.GetRequiredService<ISettlingTankClientAppService>().GetAsync(id));
            // Find puts the id into the message, so the test looks for its text form.
            Assert.Contains(id.ToString(), exception.Message);
        }
    }
}
