/*
 * Registers this device with a push backend, then subscribes it to channels or removes it, using
 * the registered device's Id in each URL. Settings.CurrentDevice is the shared state.
 * RegisterDevice sets it on success and clears it on failure, and UnregisterDevice clears it on
 * success. The other three methods trace and return while it is null, so RegisterDevice must
 * complete first. RegisterDevice and UnregisterDevice turn the callback-style MakeRequestFor into
 * a Task by blocking a pool thread until a callback fires. SubscribeChannel and UnsubscribeChannel
 * send their request and ignore the outcome.
 */
using System;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using System.Threading;
using System.Threading.Tasks;

using Cynevio.Domains;
using Cynevio.Utils;
using Cynevio.Services.Network.Builder;

using CoreData.Domains;
using CoreData.Services.Network.Builder;

namespace Cynevio.Services
{
    public class PushService : IPushService
    {
        protected IMvxJsonRestClient client;
        /// <summary>
        /// Held as the concrete RequestBuilderService, which is the type BaseUrl is called on
        /// below.
        /// </summary>
        protected RequestBuilderService builder;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Cynevio.Services.PushService"/>
        /// class.
        /// </summary>
        /// <param name="client">Client.</param>
        /// <param name="builder">Builder.</param>
        public PushService(IMvxJsonRestClient client, IRequestBuilderService builder)
        {
            this.client = client;
            // The cast throws InvalidCastException if any other IRequestBuilderService
            // implementation is injected.
            this.builder = (RequestBuilderService)builder;
        }

        public Task<Device> RegisterDevice(Device device)
        {
            return Task.Run (() => {
                // Starts unsignalled; the WaitOne below blocks until one of the two callbacks sets
                // it, and if neither callback ever runs the task never completes.
                using var are = new AutoResetEvent (false);
                // Written inside the callbacks and read only after WaitOne returns, which is what
                // carries the outcome back to this thread.
                Exception taskException = null;
                Device taskResult = null;

                // Posts form fields to BaseUrl plus "/register"; for example, a BaseUrl of "api"
                // gives "api/register".
                var request = new MvxWwwFormRestRequest<Device>(
                    string.Format(
                        "{0}/register",
                        builder.BaseUrl()
                    ),
                    "POST",
                    "application/json"
                );

                request.Parameters.Add("name", device.Name);
                request.Parameters.Add("token", device.Token);
                request.Parameters.Add("type", device.Type);
                request.Parameters.Add("channel", device.Channel);

                client.MakeRequestFor<Device>(
                    request,
                    obj => {
                        Settings.CurrentDevice = obj.Result;  // cache for future requests

                        taskResult = obj.Result;
                        are.Set();
                    },
                    ex => {
                        // Cleared on failure so that later Unregister, Subscribe and Unsubscribe
                        // calls treat the device as unregistered.
                        Settings.CurrentDevice = null;

                        taskException = ex;
                        are.Set();
                    }
                );

                are.WaitOne();

                if (taskException != null) {
                    // Rethrowing inside Task.Run faults the returned task, so awaiting callers see
                    // the request's exception.
                    throw taskException;
                }

                return taskResult;
            });
        }

        public Task UnregisterDevice()
        {
            return Task.Run (() => {
                using var are = new AutoResetEvent (false);
                Exception taskException = null;

                // Without a registered device there is nothing to unregister, as in SubscribeChannel.
                if (Settings.CurrentDevice == null)
                {
                    Mvx.Trace("Not registered for push, can not UnregisterDevice");
                    // Returning here completes the task without an error, so callers cannot tell
                    // this case from a successful unregister.
                    return;
                }

                // Sends a DELETE to BaseUrl/register/{Id}; for example, Id 42 gives
                // "api/register/42".
                var request = new MvxRestRequest(
                    string.Format(
                        "{0}/register/{1}",
                        builder.BaseUrl(),
                        Settings.CurrentDevice.Id
                    ),
                    "DELETE",
                    "application/json"
                );

                client.MakeRequestFor<object>(
                    request,
                    obj => {
                        // CurrentDevice is cleared only on success; after a failed DELETE the
                        // device stays recorded, and later channel calls still go out.
                        Settings.CurrentDevice = null;
                        are.Set();
                    },
                    ex => {
                        taskException = ex;
                        are.Set();
                    }
                );

                are.WaitOne();

                if (taskException != null) {
                    throw taskException;
                }
            });
        }

        /// <summary>
        /// Returns right after starting the request, so a caller cannot learn whether the
        /// subscription took effect.
        /// </summary>
        public void SubscribeChannel(string channel)
        {
            if (Settings.CurrentDevice == null)
            {
                Mvx.Trace(string.Format("Not registered for push, can not SubscribeChannel to \"{0}\"", channel));
                return;
            }

            var request = new MvxWwwFormRestRequest<object>(
                string.Format(
                    "{0}/register/{1}/subscribe",
                    builder.BaseUrl(),
                    Settings.CurrentDevice.Id
                ),
                "POST",
                "application/json"
            );

            // The channel is sent under the form key "0".
            request.Parameters.Add("0", channel);

            client.MakeRequestFor<object>(
                request,
                obj => {
                    // nothing special todo
                },
                obj => {
                    // nothing special todo
                }
            );
        }

        /// <summary>
        /// Mirrors SubscribeChannel but posts to the unsubscribe path; the outcome is also
        /// discarded.
        /// </summary>
        public void UnsubscribeChannel(string channel)
        {
            if (Settings.CurrentDevice == null)
            {
                Mvx.Trace(string.Format("Not registered for push, can not UnsubscribeChannel to \"{0}\"", channel));
                return;
            }

            var request = new MvxWwwFormRestRequest<object>(
                string.Format(
                    "{0}/register/{1}/unsubscribe",
                    builder.BaseUrl(),
                    Settings.CurrentDevice.Id
                ),
                "POST",
                "application/json"
            );

            request.Parameters.Add("0", channel);

            client.MakeRequestFor<object>(
                request,
                obj => {
                    // nothing special todo
                },
                obj => {
                    // nothing special todo
                }
            );
        }
    }
}
