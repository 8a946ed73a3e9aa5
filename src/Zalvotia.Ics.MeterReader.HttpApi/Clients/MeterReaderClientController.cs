/*
 * Exposes meter-reader clients over HTTP under /api/ics/meter-reader/clients/client, with create,
 * update, delete, get-by-id, a paged list and an unpaged "all" list. Each action passes its
 * arguments unchanged to the injected IMeterReaderClientAppService and returns that call's task,
 * so validation, storage and mapping happen in the service, not here.
 */
using Zalvotia.Ics.MeterReader.Clients.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.MeterReader.Clients;

[RemoteService(true, Name = "MeterReader")]
[Route("/api/ics/meter-reader/clients/client")]
public class MeterReaderClientController : MeterReaderController, IMeterReaderClientAppService
{
    /// <summary>
    /// Every action delegates to this instance; the controller keeps no other state.
    /// </summary>
    private readonly IMeterReaderClientAppService _service;

    public MeterReaderClientController(IMeterReaderClientAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<MeterReaderClientDto> CreateAsync(CreateMeterReaderClientDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<MeterReaderClientDto> UpdateAsync(Guid id, UpdateMeterReaderClientDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<MeterReaderClientDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<MeterReaderClientDto>> GetListAsync(MeterReaderClientGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// The literal "all" segment takes routing precedence over the {id} template, so this path
    /// never reaches GetAsync; it returns every client without paging.
    /// </summary>
    [HttpGet]
    [Route("all")]
    public Task<ListResultDto<MeterReaderClientDto>> GetAllListAsync()
    {
        return _service.GetAllListAsync();
    }
}
