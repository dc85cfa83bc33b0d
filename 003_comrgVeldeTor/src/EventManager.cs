/*
 * Routes named events to handlers through one lazily created EventManager, which maps each event
 * name to a priority-sorted list of Subscriber objects guarded by a lock on that dictionary.
 * Subscribe returns an ISubscriber whose Handler is assigned afterwards. Notify copies the name's
 * list inside the lock and calls each handler outside it, skipping any removed meanwhile.
 * SubscriberManager keeps a caller's subscriptions together for release, and Events holds the name
 * strings used as keys.
 */
namespace com.rg.VeldeTor
{
    using System;
    using System.Collections.Generic;

    public class EventManager
    {
        #region Static
        static EventManager mInstance = null;
        /// <summary>
        /// Created on first read; assigning replaces the shared manager, but existing Subscriber
        /// objects keep the manager they were made with and unsubscribe from it.
        /// </summary>
        public static EventManager inst
        {
            get 
            {
                if (mInstance == null) mInstance = new EventManager();
                return mInstance; 
            }
            set { mInstance = value; }
        }

        public static EventManager Init()
        {
            return inst;
        }

        public static ISubscriber Subscribe(string name)
        {
            return Subscribe(name, 0);
        }
        public static ISubscriber Subscribe(string name, int priority)
        {
            return inst.SubscribeEvent(name, priority);
        }
        /// <summary>
        /// Subscribe an event name, a handler instance will be returned, 
        /// invoke Handler property to setup an event handler.
        /// if handler instance's Destroy function is called or garbage 
        /// collected, it will unsubscribe itself automatically
        /// </summary>
        /// <param name="name"></param>
        /// <param name="priority"></param>
        /// <returns></returns>
        public ISubscriber SubscribeEvent(string name, int priority)
        {
            lock (m_subscribers)
            {
                List<Subscriber> subscripts = null;
                if (!m_subscribers.TryGetValue(name, out subscripts))
                {
                    subscripts = new List<Subscriber>();
                    m_subscribers.Add(name, subscripts);
                }

                var subscriber= new Subscriber(this, name, priority);
                subscripts.Add(subscriber);

                // Sorting after each add keeps ascending priority, so lower values are notified
                // first: adding 5, 0, then 2 gives 0, 2, 5. List.Sort is not stable, so equal
                // priorities may lose insertion order.
                if (subscripts.Count > 1) // sort
                {
                    subscripts.Sort();
                }
                return subscriber;
            }
        }
        
        /// <summary>
        /// Notify the name event, all handler on the event will be called
        /// </summary>
        /// <param name="key"></param>
        public static void Notify(string name)
        {
            Notify(name, null);
        }

        public static void Notify(string name, EventArgs args)
        {
            inst.NotifyEvent(name, args);
        }
        
        public void NotifyEvent(string name, EventArgs args)
        {
            List<Subscriber> subscriber = null;
            Subscriber[] subs;
            lock (m_subscribers)
            {
                if (!m_subscribers.TryGetValue(name, out subscriber))
                    return ;

                // The array copy lets handlers subscribe or unsubscribe during dispatch without
                // changing what is being enumerated.
                subs = subscriber.ToArray();
            }
            foreach (var s in subs)
            {
                lock (m_subscribers)
                {
                    // A subscriber removed by an earlier handler in this same dispatch is skipped.
                    if (!subscriber.Contains(s))
                        continue;
                }
                s.Notify(args);
            }
        }
        #endregion
        Dictionary<string, List<Subscriber>> m_subscribers = new Dictionary<string,List<Subscriber>>();

        /// <summary>
        /// Clears every name; Subscriber objects still held elsewhere then find no list, and their
        /// Unsubscribe returns without change.
        /// </summary>
        public void Destroy()
        {
            lock (m_subscribers)
            {
                m_subscribers.Clear ();
            }
        }

        class Subscriber : ISubscriber, IComparable<Subscriber>
        {
            EventManager m_mgr;
            string m_subscribeKey;
            int m_priority;
            Action<EventArgs> m_handler = null;

            public Subscriber(EventManager mgr, string key, int priority) {
                m_mgr = mgr;
                m_subscribeKey = key;
                m_priority = priority;
            }

            ~Subscriber()
            {
                Unsubscribe();
            }

            /// <summary>
            /// Write-only; a null handler makes Notify do nothing, and setting it again replaces
            /// the previous one.
            /// </summary>
            public Action<EventArgs> Handler{
                set { m_handler = value; }
            }

            public void Notify(EventArgs args)
            {
                if (m_handler != null)
                {
                    m_handler.Invoke(args);
                }
            }

            public void Unsubscribe()
            {
                lock (m_mgr.m_subscribers)
                {
                    // A null key marks an already removed subscriber, so repeated calls return
                    // here.
                    if (String.IsNullOrEmpty(m_subscribeKey))
                    {
                        return ;
                    }

                    List<Subscriber> subscriber = null;
                    if (!m_mgr.m_subscribers.TryGetValue(m_subscribeKey, out subscriber))
                    {
                        return ;
                    }
                    subscriber.Remove(this);

                    // Removing the empty list keeps names with no subscribers out of the
                    // dictionary; a later SubscribeEvent recreates it.
                    if (subscriber.Count == 0)
                        m_mgr.m_subscribers.Remove(m_subscribeKey);

                    m_subscribeKey = null;
                }
            }

            public int CompareTo(Subscriber other)
            {
                // Ascending order by priority: 1 against 3 gives -2, so priority 1 sorts first.
                return m_priority - other.m_priority;
            }
        }
    }

	
    /// <summary>
    /// Collects subscriptions made through EventManager so one object can release them all together
    /// or one by one by index.
    /// </summary>
    public class SubscriberManager
    {
        List<ISubscriber> m_subscribers = new List<ISubscriber> ();

        ~SubscriberManager()
        {
            Unsubscribe();
        }
        public int Subscribe(string name, int priority, Action<EventArgs> action)
        {
            var subscriber = EventManager.Subscribe(name, priority);
            subscriber.Handler = action;

            // The returned index is a list position; Unsubscribe(int) shifts later entries down,
            // so after A=0, B=1, C=2 and Unsubscribe(0), C is at 1.
            int idx = m_subscribers.Count;
            m_subscribers.Add(subscriber);

            return idx;
        }

        public int Subscribe(string name, Action<EventArgs> action)
        {
            return Subscribe(name, 0, action);
        }

        public void Unsubscribe()
        {
            foreach (var s in m_subscribers)
            {
                s.Unsubscribe();
            }
            m_subscribers.Clear();
        }
        public void Unsubscribe(int idx)
        {
            m_subscribers[idx].Unsubscribe();
            m_subscribers.RemoveAt(idx);
        }
    }
    
    
    /// <summary>
    /// These strings are the dictionary keys passed to Subscribe and Notify; a subscriber and a
    /// notifier must use the same constant.
    /// </summary>
    public class Events
    {
		public const string BattleOnDamage = "Battle:OnDamage";
		public const string BattleOnBuffEnd = "Battle:OnBuffEnd";
        public const string BattleEnd = "Battle:End";
        public const string ChooseEnd = "Choose:End";
        public const string PromtEvent = "Promt:Event";
    }
}
