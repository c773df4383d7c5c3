/*
 * Prepares the record list page's filter on GET. It loads every client into machine dropdown
 * options and seeds default date ranges.
 */
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Records;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.WRecord.ViewModels;

namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.WRecord
{
    public partial class IndexModel : TestRoomPageModel
    {
        public List<SelectListItem> MachineList { get; set; }

        public WRecordFilterModel Filter { get; set; }

        /// <summary>
        /// Resolved through the lazy provider when used, so this partial class needs no constructor
        /// parameter for it.
        /// </summary>
        protected IWClientAppService ClientAppService => LazyServiceProvider.GetRequiredService<IWClientAppService>();

        public virtual async Task OnGetAsync()
        {
            var clients = await ClientAppService.GetAllListAsync();
            // Each option shows the client name and submits its code.
            MachineList = clients.Select(item => new SelectListItem(item.Name, item.Code)).ToList();
            // Inserted after mapping, so the blank option stays first and the dropdown can start
            // with no machine chosen.
            MachineList.Insert(0, new SelectListItem { Value = "", Text = "" });

            // The record date range spans twelve months back to today. The start time is midnight
            // one month ago, and the end time is midnight tomorrow minus one second, which is
            // 23:59:59 today.
            Filter = new WRecordFilterModel
            {
                BeginDate = DateTime.Today.AddMonths(-12),
                EndDate = DateTime.Today,
                StartTime = DateTime.Today.AddMonths(-1),
                EndTime = DateTime.Today.AddDays(1).AddSeconds(-1),
            };
        }

    }
}
