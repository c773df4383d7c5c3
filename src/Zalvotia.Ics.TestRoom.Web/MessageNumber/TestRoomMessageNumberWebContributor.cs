/*
 * Adjusts three message-number items, found by the keys "YRecord", "WRecord" and "KRecord",
 * setting each one's display order and the list modal it opens.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.MessageNumber.Web;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.TestRoom.Web.MessageNumber;

/// <summary>
/// Because it implements ITransientDependency, ABP registers it automatically and creates a new
/// instance for each resolution.
/// </summary>
public class TestRoomMessageNumberWebContributor : IMessageNumberWebContributor, ITransientDependency
{
    public Task ConfigureAsync(MessageNumberContext context)
    {
        var yMessageNumber = context.FindItem("YRecord");
        // A key the context doesn't contain yields null here, and that item is skipped rather than
        // created.
        if (yMessageNumber != null)
        {
            // All three items get the same Order of 12, so this value does not decide their order
            // relative to one another.
            yMessageNumber.Order = 12;
            yMessageNumber.ModalUrl = "TestRoom/Records/YAlertRecord/ListModal";
        }

        var wMessageNumber = context.FindItem("WRecord");
        if (wMessageNumber != null)
        {
            wMessageNumber.Order = 12;
            wMessageNumber.ModalUrl = "TestRoom/Records/WAlertRecord/ListModal";
        }
        
        var kMessageNumber = context.FindItem("KRecord");
        if (kMessageNumber != null)
        {
            kMessageNumber.Order = 12;
            kMessageNumber.ModalUrl = "TestRoom/Records/KAlertRecord/ListModal";
        }
        
        // The method does no asynchronous work, so it returns a task that has already completed.
        return Task.CompletedTask;
    }
}
