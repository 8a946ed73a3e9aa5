/*
 * Serves meter readings read-only over HTTP: get-by-id and the paged list forward to the injected
 * IMeterReaderRecordAppService. The export action calls that same list method page by page to
 * gather every matching row, then builds an Excel file with localized column headers and a title
 * showing the filtered date range.
 */
using Zalvotia.Abp.ExcelTool.Exports;
using Zalvotia.Ics.MeterReader.Records.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.MeterReader.Records;

[RemoteService(true, Name = "MeterReader")]
[Route("/api/ics/meter-reader/records/record")]
public class MeterReaderRecordController : MeterReaderController, IMeterReaderRecordAppService
{
    private readonly IMeterReaderRecordAppService _service;

    public MeterReaderRecordController(IMeterReaderRecordAppService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<MeterReaderRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<MeterReaderRecordDto>> GetListAsync(MeterReaderRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// 按查询条件到导excel
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    [HttpGet]
    [Route("export-excel")]
    public async Task<IActionResult> ExportExcelAsync(MeterReaderRecordGetListInput input)
    {
        // Pages are fetched 100 at a time, overriding any page size the caller sent; SkipCount is
        // not reset, so the export starts at the caller's offset.
        input.MaxResultCount = 100;
        var allList = new List<MeterReaderRecordDto>();
        PagedResultDto<MeterReaderRecordDto> page;
        // Stops on an empty page or once the offset reaches TotalCount; with 250 matches from
        // offset 0 it reads offsets 0, 100 and 200, and 300 ends the loop.
        do
        {
            page = await _service.GetListAsync(input);
            if (page.Items.Count == 0)
            {
                break;
            }

            allList.AddRange(page.Items);
            input.SkipCount += input.MaxResultCount;
        } while (input.SkipCount < page.TotalCount);

        // Column order here must match the index switch in the cell callback below.
        var columns = new List<ExcelHelper.Column>()
        {
            new ExcelHelper.Column() { Title = L["MeterReaderRecordRecordTime"], Width = 12, },
            new ExcelHelper.Column() { Title = L["MeterReaderRecordClientId"], Width = 16, },
            new ExcelHelper.Column() { Title = L["MeterReaderRecordDeviceNo"], Width = 10, },
            new ExcelHelper.Column() { Title = L["MeterReaderRecordValue"], Width = 10, },
            new ExcelHelper.Column() { Title = L["MeterReaderRecordBatteryLevel"], Width = 10, },
        };
        // The title shows the day before EndTime; a missing StartTime or EndTime leaves that part
        // of the title empty.
        var title = L["ExportExcelFilterTimeFormat",
            L["MeterReaderRecord"],
            input.StartTime?.ToString("yyyy-MM-dd") ?? "",
            input.EndTime?.AddDays(-1).ToString("yyyy-MM-dd") ?? ""];
        var bytes = await ExcelHelper.GetExportDataAsync(title, columns, allList.Count, (r, c) =>
        {
            var item = allList[r];
            // Column index 1 is filled from ClientName; any index past the five columns yields an
            // empty string.
            return c switch
            {
                0 => item.RecordTime,
                1 => item.ClientName,
                2 => item.DeviceNo,
                3 => item.Value,
                4 => item.BatteryLevel,
                _ => "",
            };
        });
        // The download name is the title plus the server's local time to the second.
        return File(bytes, "application/vnd.ms-excel",
            $"{title}_{DateTime.Now:yyyyMMddHHmmss}.xlsx");
    }
}
