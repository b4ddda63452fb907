// Stand-in for the composite-UI application block (Microsoft.Practices.CompositeUI and its
// ObjectBuilder), which no registry serves: a WorkItem with services, smart parts built up from
// their attributes, event topics, workspaces and UI extension sites. Written from its callers only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    public class WorkItem
    {
        public WorkItem()
        {
            SmartParts = new SmartPartCollection(this);
        }

        public ServiceCollection Services { get; } = new ServiceCollection();
        public SmartPartCollection SmartParts { get; }
        public ManagedObjectCollection<IWorkspace> Workspaces { get; } = new ManagedObjectCollection<IWorkspace>();
        public ManagedObjectCollection<UIExtensionSite> UIExtensionSites { get; } = new ManagedObjectCollection<UIExtensionSite>();
        public EventTopicCollection EventTopics { get; } = new EventTopicCollection();
    }

    /// <summary>
    /// A module the host loads with its root WorkItem.
    /// </summary>
    public abstract class ModuleInit
    {
        public virtual void Load()
        {
        }
    }

    public class ServiceCollection
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public void Add<TService>(TService service)
        {
            _services[typeof(TService)] = service;
        }

        public TService Get<TService>()
        {
            return Get<TService>(false);
        }

        /// <summary>
        /// A missing service is null, or an error when ensureExists is set.
        /// </summary>
        public TService Get<TService>(bool ensureExists)
        {
            object service;
            if (_services.TryGetValue(typeof(TService), out service))
                return (TService)service;
            if (ensureExists)
                throw new InvalidOperationException("Service " + typeof(TService).Name + " is not registered.");
            return default(TService);
        }
    }

    public class ManagedObjectCollection<TItem>
    {
        private readonly Dictionary<string, TItem> _items = new Dictionary<string, TItem>();

        public void Add(TItem item, string id)
        {
            _items[id] = item;
        }

        public TItem this[string id]
        {
            get { return _items[id]; }
        }
    }

    /// <summary>
    /// A place in the host's UI, here a tool strip such as the main menu, that modules add items to.
    /// </summary>
    public class UIExtensionSite
    {
        private readonly ToolStrip _site;

        public UIExtensionSite(ToolStrip site)
        {
            _site = site;
        }

        public TElement Add<TElement>(TElement element) where TElement : ToolStripItem
        {
            _site.Items.Add(element);
            return element;
        }
    }

    /// <summary>
    /// The views of a WorkItem by id. A view added here is built up: each [CreateNew] property gets a
    /// new object, and every WorkItem property the WorkItem; the event subscriptions of all of them
    /// are removed again with the view.
    /// </summary>
    public class SmartPartCollection
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<string, object> _items = new Dictionary<string, object>();
        private readonly Dictionary<object, List<object>> _built = new Dictionary<object, List<object>>();

        public SmartPartCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public TSmartPart AddNew<TSmartPart>(string id) where TSmartPart : new()
        {
            List<object> built = new List<object>();
            TSmartPart smartPart = (TSmartPart)BuildUp(new TSmartPart(), built);
            _items[id] = smartPart;
            _built[smartPart] = built;
            return smartPart;
        }

        public object Get(string id)
        {
            object smartPart;
            _items.TryGetValue(id, out smartPart);
            return smartPart;
        }

        public void Remove(object smartPart)
        {
            string id = _items.Where(item => item.Value == smartPart).Select(item => item.Key).FirstOrDefault();
            if (id == null)
                return;
            _items.Remove(id);
            foreach (object item in _built[smartPart])
                _workItem.EventTopics.Unsubscribe(item);
            _built.Remove(smartPart);
        }

        private object BuildUp(object item, List<object> built)
        {
            built.Add(item);
            foreach (PropertyInfo property in item.GetType().GetProperties())
            {
                if (property.PropertyType == typeof(WorkItem) && property.CanWrite)
                    property.SetValue(item, _workItem);
                else if (property.IsDefined(typeof(CreateNewAttribute), true))
                    property.SetValue(item, BuildUp(Activator.CreateInstance(property.PropertyType), built));
            }
            _workItem.EventTopics.Subscribe(item);
            return item;
        }
    }
}

namespace Microsoft.Practices.ObjectBuilder
{
    [AttributeUsage(AttributeTargets.Property)]
    public class CreateNewAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPartAttribute : Attribute
    {
    }

    public interface ISmartPartInfo
    {
    }

    public interface ISmartPartInfoProvider
    {
        ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType);
    }

    public interface IWorkspace
    {
        void Show(object smartPart);
        void Close(object smartPart);
    }
}

namespace Microsoft.Practices.CompositeUI.Utility
{
    public class DataEventArgs<TData> : EventArgs
    {
        public DataEventArgs(TData data)
        {
            Data = data;
        }

        public TData Data { get; }
    }
}

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>
    /// The stand-in calls every subscriber on the thread that fires, whatever the option: its
    /// engines fire from the UI thread.
    /// </summary>
    public enum ThreadOption
    {
        Background,
        UserInterface
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic, ThreadOption thread)
        {
            Topic = topic;
            Thread = thread;
        }

        public string Topic { get; }
        public ThreadOption Thread { get; }
    }

    public class EventTopicCollection
    {
        private readonly Dictionary<string, EventTopic> _topics = new Dictionary<string, EventTopic>();

        public EventTopic this[string topic]
        {
            get
            {
                EventTopic eventTopic;
                if (!_topics.TryGetValue(topic, out eventTopic))
                    _topics[topic] = eventTopic = new EventTopic();
                return eventTopic;
            }
        }

        /// <summary>
        /// Subscribes each method of the subscriber marked [EventSubscription] to its topic.
        /// </summary>
        public void Subscribe(object subscriber)
        {
            foreach (MethodInfo method in subscriber.GetType().GetMethods())
                foreach (EventSubscriptionAttribute subscription in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                    this[subscription.Topic].Subscribers.Add(new KeyValuePair<object, MethodInfo>(subscriber, method));
        }

        public void Unsubscribe(object subscriber)
        {
            foreach (EventTopic topic in _topics.Values)
                topic.Subscribers.RemoveAll(s => s.Key == subscriber);
        }
    }

    public class EventTopic
    {
        internal readonly List<KeyValuePair<object, MethodInfo>> Subscribers = new List<KeyValuePair<object, MethodInfo>>();

        public void Fire(object sender, EventArgs e)
        {
            foreach (KeyValuePair<object, MethodInfo> subscriber in Subscribers.ToArray())
            {
                try
                {
                    subscriber.Value.Invoke(subscriber.Key, new object[] { sender, e });
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
        }
    }
}
