#nullable disable

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Azure;
using Azure.Core;
using Azure.Core.Pipeline;

namespace Elsaria.Identity.Client
{
    // Data plane generated sub-client.
    /// <summary> The UwIdentityApi sub-client. </summary>
    public class UwIdentityApiClient
    {
        /// <summary>
        /// Left null by the protected mocking constructor, so a mock that does not override a
        /// method throws NullReferenceException when it creates its scope.
        /// </summary>
        private readonly ClientDiagnostics _clientDiagnostics;
        private readonly HttpPipeline _pipeline;

        /// <summary>
        /// All wire work goes through this rest client; this class only adds a tracing scope around
        /// each call.
        /// </summary>
        internal UwIdentityApiRestClient RestClient { get; }
        #region Constructors

        /// <summary> Initializes a new instance of UwIdentityApiClient for mocking. </summary>
        protected UwIdentityApiClient()
        {
        }

        /// <summary> Initializes a new instance of UwIdentityApiClient. </summary>
        /// <param name="clientDiagnostics"> The handler for diagnostic messaging in the client. </param>
        /// <param name="pipeline"> The HTTP pipeline for sending and receiving REST requests and responses. </param>
        /// <param name="endpoint"> The `apiUrl` endpoint. </param>
        internal UwIdentityApiClient(ClientDiagnostics clientDiagnostics, HttpPipeline pipeline, Uri endpoint = null)
        {
            // A null endpoint is passed on as it is; this class sets no default address.
            RestClient = new UwIdentityApiRestClient(clientDiagnostics, pipeline, endpoint);
            _clientDiagnostics = clientDiagnostics;
            _pipeline = pipeline;
        }

        #endregion

        /// <summary>
        ///   Search for a person by their email address. The email address may be external or UW.
        ///   A location should be supplied.
        ///   This request returns 404 if not found.
        /// </summary>
        /// <param name="q"> The q. </param>
        /// <param name="apiVersion"> Version of the API to be used with the client request. The current version is 1.1. </param>
        /// <param name="cancellationToken"> The cancellation token to use. </param>
        public virtual async Task<Response<IReadOnlyList<ADProvisioningPerson>>> SearchByEmailAsync(string q = null, string apiVersion = null, CancellationToken cancellationToken = default)
        {
            // The sync and async overloads use the same scope name, so traces for both group under
            // one operation. The using declaration disposes the scope on success and on failure.
            using var scope = _clientDiagnostics.CreateScope("UwIdentityApiClient.SearchByEmail");
            // The scope must be started before the call, or its recorded duration leaves out the
            // request.
            scope.Start();
            try
            {
                // ConfigureAwait(false) keeps the continuation off the caller's synchronization
                // context, so a caller that blocks on this task does not deadlock on a
                // single-threaded context.
                return await RestClient.SearchByEmailAsync(q, apiVersion, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // The failure is recorded on the scope before the exception leaves, since disposal
                // alone cannot tell success from failure.
                scope.Failed(e);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the rest client's error unchanged.
                throw;
            }
        }

        /// <summary>
        ///   Search for a person by their email address. The email address may be external or UW.
        ///   A location should be supplied.
        ///   This request returns 404 if not found.
        /// </summary>
        /// <param name="q"> The q. </param>
        /// <param name="apiVersion"> Version of the API to be used with the client request. The current version is 1.1. </param>
        /// <param name="cancellationToken"> The cancellation token to use. </param>
        public virtual Response<IReadOnlyList<ADProvisioningPerson>> SearchByEmail(string q = null, string apiVersion = null, CancellationToken cancellationToken = default)
        {
            // Same scope name as the async overload; the call below blocks the calling thread
            // until the response arrives.
            using var scope = _clientDiagnostics.CreateScope("UwIdentityApiClient.SearchByEmail");
            scope.Start();
            try
            {
                return RestClient.SearchByEmail(q, apiVersion, cancellationToken);
            }
            catch (Exception e)
            {
                scope.Failed(e);
                throw;
            }
        }

        /// <summary>
        ///   Search for a person by their given name and surname.
        ///   The return will limit the results to 20 records.
        ///   This request returns 404 if not found.
        /// </summary>
        /// <param name="f"> The f. </param>
        /// <param name="l"> The l. </param>
        /// <param name="apiVersion"> Version of the API to be used with the client request. The current version is 1.1. </param>
        /// <param name="cancellationToken"> The cancellation token to use. </param>
        public virtual async Task<Response<IReadOnlyList<ADProvisioningPerson>>> SearchByNameAsync(string f = null, string l = null, string apiVersion = null, CancellationToken cancellationToken = default)
        {
            // f and l are both optional. Each one is passed on as given, including null, with no
            // check here.
            using var scope = _clientDiagnostics.CreateScope("UwIdentityApiClient.SearchByName");
            scope.Start();
            try
            {
                // Any cap on the number of results comes from the service; this method returns the
                // list it receives unchanged.
                return await RestClient.SearchByNameAsync(f, l, apiVersion, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                scope.Failed(e);
                throw;
            }
        }

        /// <summary>
        ///   Search for a person by their given name and surname.
        ///   The return will limit the results to 20 records.
        ///   This request returns 404 if not found.
        /// </summary>
        /// <param name="f"> The f. </param>
        /// <param name="l"> The l. </param>
        /// <param name="apiVersion"> Version of the API to be used with the client request. The current version is 1.1. </param>
        /// <param name="cancellationToken"> The cancellation token to use. </param>
        public virtual Response<IReadOnlyList<ADProvisioningPerson>> SearchByName(string f = null, string l = null, string apiVersion = null, CancellationToken cancellationToken = default)
        {
            // Same scope name as SearchByNameAsync, so sync and async name searches trace as one
            // operation.
            using var scope = _clientDiagnostics.CreateScope("UwIdentityApiClient.SearchByName");
            scope.Start();
            try
            {
                return RestClient.SearchByName(f, l, apiVersion, cancellationToken);
            }
            catch (Exception e)
            {
                scope.Failed(e);
                throw;
            }
        }

        /// <summary> NetID may be the employee’s campus NetID, their ‘clean’ ephemeral, or a legacy NetID. </summary>
        /// <param name="netid"> The netid. </param>
        /// <param name="apiVersion"> Version of the API to be used with the client request. The current version is 1.1. </param>
        /// <param name="cancellationToken"> The cancellation token to use. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="netid"/> is null. </exception>
        public virtual async Task<Response<IReadOnlyList<ADProvisioningPerson>>> GetByNetIDAsync(string netid, string apiVersion = null, CancellationToken cancellationToken = default)
        {
            // netid is passed on as given; the documented ArgumentNullException on null is not
            // raised here.
            using var scope = _clientDiagnostics.CreateScope("UwIdentityApiClient.GetByNetID");
            scope.Start();
            try
            {
                // A cancelled token ends the await with an exception, which is recorded on the
                // scope and rethrown like any other failure.
                return await RestClient.GetByNetIDAsync(netid, apiVersion, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                scope.Failed(e);
                throw;
            }
        }

        /// <summary> NetID may be the employee’s campus NetID, their ‘clean’ ephemeral, or a legacy NetID. </summary>
        /// <param name="netid"> The netid. </param>
        /// <param name="apiVersion"> Version of the API to be used with the client request. The current version is 1.1. </param>
        /// <param name="cancellationToken"> The cancellation token to use. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="netid"/> is null. </exception>
        public virtual Response<IReadOnlyList<ADProvisioningPerson>> GetByNetID(string netid, string apiVersion = null, CancellationToken cancellationToken = default)
        {
            // Same scope name as GetByNetIDAsync, so sync and async NetID lookups trace as one
            // operation.
            using var scope = _clientDiagnostics.CreateScope("UwIdentityApiClient.GetByNetID");
            scope.Start();
            try
            {
                return RestClient.GetByNetID(netid, apiVersion, cancellationToken);
            }
            catch (Exception e)
            {
                scope.Failed(e);
                throw;
            }
        }

        /// <summary> pvi. </summary>
        /// <param name="pvi"> The pvi. </param>
        /// <param name="apiVersion"> Version of the API to be used with the client request. The current version is 1.1. </param>
        /// <param name="cancellationToken"> The cancellation token to use. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="pvi"/> is null. </exception>
        public virtual async Task<Response<IReadOnlyList<ADProvisioningPerson>>> GetByPVIAsync(string pvi, string apiVersion = null, CancellationToken cancellationToken = default)
        {
            // pvi is passed on as given; the documented ArgumentNullException on null is not
            // raised here.
            using var scope = _clientDiagnostics.CreateScope("UwIdentityApiClient.GetByPVI");
            scope.Start();
            try
            {
                return await RestClient.GetByPVIAsync(pvi, apiVersion, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                scope.Failed(e);
                throw;
            }
        }

        /// <summary> pvi. </summary>
        /// <param name="pvi"> The pvi. </param>
        /// <param name="apiVersion"> Version of the API to be used with the client request. The current version is 1.1. </param>
        /// <param name="cancellationToken"> The cancellation token to use. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="pvi"/> is null. </exception>
        public virtual Response<IReadOnlyList<ADProvisioningPerson>> GetByPVI(string pvi, string apiVersion = null, CancellationToken cancellationToken = default)
        {
            // Same scope name as GetByPVIAsync, so sync and async PVI lookups trace as one
            // operation.
            using var scope = _clientDiagnostics.CreateScope("UwIdentityApiClient.GetByPVI");
            scope.Start();
            try
            {
                return RestClient.GetByPVI(pvi, apiVersion, cancellationToken);
            }
            catch (Exception e)
            {
                scope.Failed(e);
                throw;
            }
        }

        /// <summary> emplid. </summary>
        /// <param name="emplid"> The emplid. </param>
        /// <param name="apiVersion"> Version of the API to be used with the client request. The current version is 1.1. </param>
        /// <param name="cancellationToken"> The cancellation token to use. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="emplid"/> is null. </exception>
        public virtual async Task<Response<IReadOnlyList<ADProvisioningPerson>>> GetByEmplIDAsync(string emplid, string apiVersion = null, CancellationToken cancellationToken = default)
        {
            // emplid is passed on as given; the documented ArgumentNullException on null is not
            // raised here.
            using var scope = _clientDiagnostics.CreateScope("UwIdentityApiClient.GetByEmplID");
            scope.Start();
            try
            {
                return await RestClient.GetByEmplIDAsync(emplid, apiVersion, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                scope.Failed(e);
                throw;
            }
        }

        /// <summary> emplid. </summary>
        /// <param name="emplid"> The emplid. </param>
        /// <param name="apiVersion"> Version of the API to be used with the client request. The current version is 1.1. </param>
        /// <param name="cancellationToken"> The cancellation token to use. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="emplid"/> is null. </exception>
        public virtual Response<IReadOnlyList<ADProvisioningPerson>> GetByEmplID(string emplid, string apiVersion = null, CancellationToken cancellationToken = default)
        {
            // Same scope name as GetByEmplIDAsync, so sync and async employee ID lookups trace as
            // one operation.
            using var scope = _clientDiagnostics.CreateScope("UwIdentityApiClient.GetByEmplID");
            scope.Start();
            try
            {
                return RestClient.GetByEmplID(emplid, apiVersion, cancellationToken);
            }
            catch (Exception e)
            {
                scope.Failed(e);
                throw;
            }
        }
    }
}
