/*
 * Two record contracts over one DTO: a read-only one for get and list, and a super one that adds
 * create, update and delete.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MeterReader.Records.Dtos;

namespace Zalvotia.Ics.MeterReader.Records;

public interface IMeterReaderRecordAppService : IReadOnlyAppService<MeterReaderRecordDto, Guid, MeterReaderRecordGetListInput>;

public interface IMeterReaderSuperRecordAppService : ICrudAppService<MeterReaderRecordDto, Guid, MeterReaderRecordGetListInput, CreateMeterReaderRecordDto, UpdateMeterReaderRecordDto>;
