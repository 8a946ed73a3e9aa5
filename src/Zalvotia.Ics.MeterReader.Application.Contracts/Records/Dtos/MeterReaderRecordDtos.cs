/*
 * Meter reading data shapes. The read form adds ClientName, which the create and update input lack
 * and which is filled in when a record is saved.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MeterReader.Records.Dtos;

public class MeterReaderRecordDto : EntityDto<Guid>
{
    public DateTime RecordTime { get; set; }

    public Guid ClientId { get; set; }

    public string ClientName { get; set; }

    public string DeviceNo { get; set; }

    public decimal Value { get; set; }

    public int BatteryLevel { get; set; }
}

public class CreateMeterReaderRecordDto
{
    public DateTime RecordTime { get; set; }

    public Guid ClientId { get; set; }

    public string DeviceNo { get; set; }

    public decimal Value { get; set; }

    public int BatteryLevel { get; set; }
}

public class UpdateMeterReaderRecordDto : CreateMeterReaderRecordDto;

public class MeterReaderRecordGetListInput : PagedResultRequestDto
{
    /// <summary>
    /// StartTime is an inclusive lower bound and EndTime an exclusive upper bound; leaving either
    /// null drops that bound.
    /// </summary>
    public DateTime? StartTime { get; set; }

    public DateTime? EndTime { get; set; }
}
