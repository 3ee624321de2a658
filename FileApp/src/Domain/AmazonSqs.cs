using Newtonsoft.Json;
using Olive;
using SolveRio;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Domain
{
    /// <summary>
    /// Posts queue messages to the back-end's queues (UrlDiscovery.GetQueueUrl) as JSON. A message
    /// waits in an outbox on the device until it is delivered, so messages survive going offline and
    /// restarting; Revive takes back what an earlier run left there.
    /// </summary>
    public static class AmazonSqs
    {
        public static readonly AsyncEvent<SqsMessage> MessageRevived = new();

        static readonly HttpClient Client = new() { Timeout = TimeSpan.FromSeconds(30) };
        static readonly List<SqsMessage> Outbox = new();
        static bool IsDelivering, Terminated;

        /// <summary>
        /// After a failed post, delivery waits a while before it tries again.
        /// </summary>
        static DateTime RetryAfter;

        static DirectoryInfo Folder => UserSession.LocalState.GetOrCreateSubDirectory("Outbox");

        /// <summary>
        /// A message that must go at once is posted now, and a failure is thrown. Any other is put in
        /// the outbox and delivery starts.
        /// </summary>
        public static async Task Send(QueueMessage message)
        {
            if (message.Immediately())
            {
                await Post(SqsMessage.Wrap(message));
                return;
            }

            Enqueue(message);
            Deliver();
        }

        /// <summary>
        /// Puts the message in the outbox; it goes with the next delivery.
        /// </summary>
        public static void Enqueue(QueueMessage message)
        {
            var item = SqsMessage.Wrap(message);
            item.Save(Folder);
            lock (Outbox) Outbox.Add(item);
        }

        /// <summary>
        /// Takes back the messages left in the outbox by an earlier run and announces each one. One
        /// that a handler unwraps is replayed by that handler, so it leaves the outbox; the others wait
        /// for delivery.
        /// </summary>
        public static async Task Revive()
        {
            try
            {
                var orphans = Folder.GetFiles("*.json").OrderBy(x => x.Name).Select(SqsMessage.Load).ExceptNull().ToArray();
                lock (Outbox) orphans = orphans.Where(x => Outbox.None(o => o.Id == x.Id)).ToArray();

                foreach (var orphan in orphans)
                {
                    await MessageRevived.Raise(orphan);
                    if (orphan.IsUnwrapped) orphan.Delete();
                    else lock (Outbox) Outbox.Add(orphan);
                }
            }
            catch (Exception ex) { Log.For(typeof(AmazonSqs)).Error(ex); }
        }

        /// <summary>
        /// Starts delivering the outbox in order, unless a delivery is running. A message that fails
        /// stays, with the ones after it, for a delivery half a minute later.
        /// </summary>
        public static void Deliver()
        {
            lock (Outbox)
            {
                if (IsDelivering || Outbox.None() || DateTime.UtcNow < RetryAfter) return;
                IsDelivering = true;
                Terminated = false;
            }

            Task.Run(DeliverOutbox);
        }

        /// <summary>
        /// Stops the running delivery after the message being posted.
        /// </summary>
        public static void Terminate() => Terminated = true;

        static async Task DeliverOutbox()
        {
            try
            {
                while (!Terminated)
                {
                    SqsMessage next;
                    lock (Outbox) next = Outbox.FirstOrDefault();
                    if (next is null) return;

                    try { await Post(next); }
                    catch (Exception ex)
                    {
                        Log.For(typeof(AmazonSqs)).Warning($"Failed to deliver to {next.Queue}: {ex.Message}");
                        RetryAfter = DateTime.UtcNow.AddSeconds(30);
                        return;
                    }

                    lock (Outbox) Outbox.Remove(next);
                    next.Delete();
                }
            }
            finally { lock (Outbox) IsDelivering = false; }
        }

        static async Task Post(SqsMessage message)
        {
            using var content = new StringContent(message.Body, Encoding.UTF8, "application/json");
            using var response = await Client.PostAsync(UrlDiscovery.GetQueueUrl(message.Queue), content);
            response.EnsureSuccessStatusCode();
        }
    }

    /// <summary>
    /// A queue message as it waits in the outbox: its queue, its type and its JSON.
    /// </summary>
    public class SqsMessage
    {
        public string Id { get; set; }
        public string Queue { get; set; }
        public string Type { get; set; }
        public string Body { get; set; }

        [JsonIgnore] public bool IsUnwrapped { get; private set; }
        [JsonIgnore] FileInfo File;

        internal static SqsMessage Wrap(QueueMessage message) => new()
        {
            Id = DateTime.UtcNow.Ticks + "-" + Guid.NewGuid().ToString("N"),
            Queue = message.QueueName(),
            Type = message.GetType().FullName,
            Body = JsonConvert.SerializeObject(message)
        };

        /// <summary>
        /// The message itself, which the caller now replays. Throws when it is of another type.
        /// </summary>
        public T Unwrap<T>() where T : QueueMessage
        {
            if (Type != typeof(T).FullName) throw new InvalidCastException($"The message is a {Type}, not a {typeof(T).FullName}.");
            var result = JsonConvert.DeserializeObject<T>(Body);
            IsUnwrapped = true;
            return result;
        }

        internal void Save(DirectoryInfo folder)
        {
            File = folder.GetFile(Id + ".json");
            File.WriteAllText(JsonConvert.SerializeObject(this));
        }

        internal static SqsMessage Load(FileInfo file)
        {
            try
            {
                var result = JsonConvert.DeserializeObject<SqsMessage>(file.ReadAllText());
                result.File = file;
                return result;
            }
            catch { return null; }
        }

        internal void Delete()
        {
            try { File?.Delete(); }
            catch (Exception ex) { Log.For(this).Warning(ex.Message); }
        }
    }
}
