/*
 * Client CRUD service. GetAllListAsync reuses the paged list with MaxResultCount set to
 * int.MaxValue, so the default page size of 10 does not cap it.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MeterReader.Clients.Dtos;

namespace Zalvotia.Ics.MeterReader.Clients;

public class MeterReaderClientAppService : CrudAppService<MeterReaderClientDto, MeterReaderClientGetListInput, CreateMeterReaderClientDto, UpdateMeterReaderClientDto>, IMeterReaderClientAppService
{
    public async Task<ListResultDto<MeterReaderClientDto>> GetAllListAsync()
    {
        return await GetListAsync(new MeterReaderClientGetListInput { MaxResultCount = int.MaxValue });
    }
}
