// Stand-in for Zalvotia.Ics.MessageNumber.Web: the counters of the message-number bar, which each module's
// contributor may order and point at a modal. Contributors are registered by ABP's conventions.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.MessageNumber.Web;

public class MessageNumberItem
{
    public string Name { get; }
    public int Order { get; set; }
    public string ModalUrl { get; set; }

    public MessageNumberItem(string name)
    {
        Name = name;
    }
}

public class MessageNumberContext
{
    public List<MessageNumberItem> Items { get; } = new();

    public MessageNumberItem FindItem(string name) => Items.FirstOrDefault(i => i.Name == name);
}

public interface IMessageNumberWebContributor
{
    Task ConfigureAsync(MessageNumberContext context);
}
