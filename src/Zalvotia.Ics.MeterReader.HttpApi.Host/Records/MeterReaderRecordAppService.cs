/*
 * Record services: listing filters by time range and sorts newest first, and every save stamps the
 * record with its client's current name.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MeterReader.Clients;
using Zalvotia.Ics.MeterReader.Records.Dtos;

namespace Zalvotia.Ics.MeterReader.Records;

public class MeterReaderRecordAppService(IMeterReaderClientAppService clientAppService)
    : CrudAppService<MeterReaderRecordDto, MeterReaderRecordGetListInput, CreateMeterReaderRecordDto, UpdateMeterReaderRecordDto>, IMeterReaderRecordAppService
{
    /// <summary>
    /// StartTime keeps records at or after it, and EndTime keeps only those strictly before it, so
    /// a record exactly at EndTime is dropped. Sorting comes before paging, so page one holds the
    /// newest records.
    /// </summary>
    protected override IEnumerable<MeterReaderRecordDto> CreateFilteredQuery(IEnumerable<MeterReaderRecordDto> items, MeterReaderRecordGetListInput input)
    {
        return items
            .Where(x => input.StartTime == null || x.RecordTime >= input.StartTime)
            .Where(x => input.EndTime == null || x.RecordTime < input.EndTime)
            .OrderByDescending(x => x.RecordTime);
    }

    /// <summary>
    /// The client is looked up first, so a record with an unknown client id fails before anything
    /// is stored.
    /// </summary>
    protected override async Task<MeterReaderRecordDto> SaveAsync(MeterReaderRecordDto item)
    {
        item.ClientName = (await clientAppService.GetAsync(item.ClientId)).Name;
        return await base.SaveAsync(item);
    }
}

public class MeterReaderSuperRecordAppService(IMeterReaderClientAppService clientAppService)
    : MeterReaderRecordAppService(clientAppService), IMeterReaderSuperRecordAppService;
