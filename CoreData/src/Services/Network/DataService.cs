/*
 * Fetches one entity or a list for a query, choosing between the local repository cache and the
 * REST service. A QueryItem or QueryCollection supplies the lookup, cache test, request and save
 * steps, and this class puts them in order: read the repository, return early if the data is
 * fresh, otherwise request, store, re-read and report through callbacks. On offline-type failures
 * it falls back to whatever the repository held. The Task-returning overloads wrap the callback
 * versions.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using CoreData.Domains.Contracts;
using CoreData.Services.Network.Builder;
using CoreData.Services.Network.QueryData;
using CoreData.Services.Repository;
using Newtonsoft.Json;


namespace CoreData.Services.Network
{
	public abstract class DataService<T> : IDataService<T>, ICacheable
		where T : EntityBase, new ()
	{
		//############ Public Members

		public bool CanRequest { get; set; }
		public CacheDuration Cache_Duration{ get; set; }

		public IRepositoryService<T> Repository{
			get{ return m_Repository; }
		}


		//############ Protected Members

		protected IMvxJsonRestClient m_RestClient;
		protected IRepositoryService<T> m_Repository;
		protected IRequestBuilderService m_RequestBuilder;


		//############ Impl
		public DataService(
			IMvxJsonRestClient restClient, 
			IRepositoryService<T> repository,
			IRequestBuilderService builder)
		{
			// Requests are allowed by default, but ShouldRequest also requires the subclass to
			// implement INetworkable.
			CanRequest = true;
			Cache_Duration = CacheDuration.ONE_DAY;
			m_RestClient = restClient;
			m_Repository = repository;
			m_RequestBuilder = builder;
		}



		//############ Methods Entity
		private void PreSuccessOperation(QueryItem<T> QueryData, Action<T> success, T entity){
			// Every success path, cached or fresh, goes through here, so child dependencies are
			// resolved before the caller sees the entity.
			QueryData.Resolve_ChildDependencies(entity);
			success(entity);
		}


		protected void Get(QueryItem<T> QueryData,
			Action<T> success, 
			Action<Exception> error,
			bool IgnoreCache = false,
			bool IgnoreRequest = false)
		{
			try { 
				var entity = default(T);


				// With UseRepository off, entity stays null until a response arrives; if no
				// request is made, success receives null.
				if(QueryData.UseRepository) { //use repository abilities, otherwise just GET from service and return

				
					entity = QueryData.Find(m_Repository);
					// The cache is skipped when IgnoreCache is set or when the query rejects the
					// entity as missing or too old.
					if (!IgnoreCache && QueryData.ShouldUseCache( entity, Cache_Duration))
					{ //return with Cached entity
						PreSuccessOperation(QueryData, success, entity);
						return;
					}
				}

				// IgnoreRequest or a non-networkable service returns the repository result, fresh
				// or stale, without a network call.
				if (!IgnoreRequest && ShouldRequest())
				{
					//Perform REQUEST & return
					m_RestClient.MakeRequestFor<T>(
						QueryData.BuildRestRequest(m_RequestBuilder),

						response => {
							entity = response.Result;
							if (QueryData.UseRepository)
							{
								// Dependencies are resolved before saving. The saved row is then
								// read back so the caller gets the repository's copy, and
								// PreSuccessOperation resolves its dependencies again.
								QueryData.Resolve_ChildDependencies(entity);
								QueryData.SaveData_InRepository(m_Repository, response.Result);
								entity = QueryData.Find(m_Repository); //get child dependencies
								PreSuccessOperation(QueryData, success, entity);
							}
							else //response only
							{
								PreSuccessOperation(QueryData, success, entity);
							}
						},
							

						request_ex =>
						{
							#region default Exception handling
							// The type must match exactly. A WebException or JsonReaderException
							// falls back to success with the repository entity read earlier, which
							// is null if there was none or the repository is unused. Any other
							// exception, including subclasses of these two, goes to error.
							if (request_ex.GetType() == typeof(System.Net.WebException))
							{
								//normal when no INTERNET
								Mvx.Trace(MvxTraceLevel.Warning, "WebException - Request failed; Internet nicht verfügbar!");
								PreSuccessOperation(QueryData, success, entity);
							}
							else if (request_ex.GetType() == typeof(JsonReaderException))
							{
								//normal when Internet connection shuts down 
								Mvx.Trace(MvxTraceLevel.Warning, "JsonReaderException; Internetverbindung abgebrochen oder Abfrage unvollständig!");
								PreSuccessOperation(QueryData, success, entity);
							}
							else
							#endregion
							{
								error(request_ex);
							}
						}
					);
				}
				else //should NOT REQUEST additional data from service
				{
					//return found data
					PreSuccessOperation(QueryData, success, entity);
				}
			}
			catch (Exception ex){
				error(ex);
			}

		}


		protected Task<T> Get(
			QueryItem<T> QueryData,
			bool IgnoreCache = false,
			bool IgnoreRequest = false)
		{
			// Runs the callback version on a pool thread and blocks that thread until success or
			// error fires. If a callback fires before WaitOne, the AutoResetEvent stays set, so
			// the wait returns at once.
			return Task.Run<T>(() => {
				using var result_handle = new AutoResetEvent(false);
				Exception task_ex = null;
				T task_result = default(T);
				Get(
					QueryData,
					success: (result) => {
						task_result = result;
						result_handle.Set();
					},
					error: (Exception ex) => {
						task_ex = ex;
						result_handle.Set();
					},
					IgnoreCache: IgnoreCache,
					IgnoreRequest: IgnoreRequest
				);
				// An error from either stage is rethrown inside the task, so awaiting the task
				// throws; otherwise the entity, possibly null, is returned.
				result_handle.WaitOne();

				//eval
				if (task_ex != null)
					throw task_ex;

				return task_result;
            });
        }


		//###### Methods ENTITIES

		private void PreSuccessOperation(
			QueryCollection<T> QueryData, 
			Action<List<T>> success, 
			List<T> entities){

			QueryData.Resolve_ChildDependencies(entities);
			success(entities);
		}


		protected void GetCollection(
			QueryCollection<T> QueryData,
			Action<List<T>> success, 
			Action<Exception> error,
			bool IgnoreCache = false,
			bool IgnoreRequest = false)
		{
			try { 
				List<T> entities = null; 

				// Same flow as Get, but the query decides what the list means. For a paginated
				// query the repository read is one page and saving upserts each row; for a plain
				// collection saving replaces the whole table.
				if (QueryData.UseRepository)
				{

					//use repository abilities, otherwise just GET from service and return
					entities = QueryData.Find(m_Repository);
					if (!IgnoreCache && QueryData.ShouldUseCache(entities, Cache_Duration))
					{ //return with Cached entity
						PreSuccessOperation(QueryData, success, entities);
						return;
					}
				}

				if (!IgnoreRequest && ShouldRequest())
				{
					//Perform REQUEST & return
					m_RestClient.MakeRequestFor<List<T>>(
					QueryData.BuildRestRequest(m_RequestBuilder),

						response =>
						{
							entities = response.Result;
							if (QueryData.UseRepository)
							{
								QueryData.Resolve_ChildDependencies(entities);
								QueryData.SaveData_InRepository(m_Repository, entities);
								// The list returned comes from the repository, not the response;
								// for a paginated query it is the page at Limit and Offset after
								// the upsert.
								entities = QueryData.Find(m_Repository); //get child dependencies
								PreSuccessOperation(QueryData, success, entities);	
							}
							else //response only
							{
								PreSuccessOperation(QueryData, success, entities);	
							}
						},

						request_ex =>
						{
							#region default Exception handling
							if (request_ex.GetType() == typeof(System.Net.WebException))
							{
								//normal when no INTERNET
								Mvx.Trace(MvxTraceLevel.Warning, "WebException - Request failed; Internet nicht verfügbar!");
								// Offline fallback: entities is the earlier repository list, or
								// null when UseRepository is off.
								PreSuccessOperation(QueryData, success, entities);
							}
							else if (request_ex.GetType() == typeof(JsonReaderException))
							{
								//normal when Internet connection shuts down 
								Mvx.Trace(MvxTraceLevel.Warning, "JsonReaderException; Internetverbindung abgebrochen oder Abfrage unvollständig!");
								PreSuccessOperation(QueryData, success, entities);
							}
							else  //default Error handling
							#endregion
							{
								error(request_ex);
							}
						}
					);
				}
				else //should NOT REQUEST additional data from service
				{
					PreSuccessOperation(QueryData, success, entities);	
				}
			}
			catch (Exception ex)
			{
				error(ex);
			}
		}


		protected Task<List<T>> GetCollection(
			QueryCollection<T> QueryData,
			bool IgnoreCache = false,
			bool IgnoreRequest = false)
		{
			return Task.Run<List<T>>(() => {
				using var result_handle = new AutoResetEvent(false);
				Exception task_ex = null;
				List<T> task_result = null;
				GetCollection(
					QueryData,
					success: (result) =>
					{
						task_result = result;
						result_handle.Set();
					},
					error: (Exception ex) =>
					{
						task_ex = ex;
						result_handle.Set();
					},
					IgnoreCache: IgnoreCache,
					IgnoreRequest: IgnoreRequest
				);
				result_handle.WaitOne();

				//eval
				if (task_ex != null)
					throw task_ex;

				return task_result;
            });
        }


		protected bool ShouldRequest(){
			// Both conditions must hold: CanRequest can switch requests off at runtime, and only
			// subclasses implementing INetworkable reach the REST client.
			return CanRequest && this is INetworkable;
		}


	}
}
