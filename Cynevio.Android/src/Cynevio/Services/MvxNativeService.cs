/*
 * Gives Android IntentService subclasses injection without constructor arguments. When the service
 * is created, a public Init method found by reflection on the concrete type is called with
 * arguments resolved from the Mvx IoC container. OnCreate runs the base setup first, then
 * InjectAndInvokeInit, which hands Init's parameter list to GetIoCParameterValues and invokes Init
 * with the result.
 */
using System;
using System.Collections.Generic;
using Android.App;

using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Exceptions;

namespace Cynevio.Services
{
    public abstract class MvxNativeService : IntentService
    {
        public MvxNativeService():base(){}
        public MvxNativeService(String identifier):base(identifier){}

        public override void OnCreate()
        {
            base.OnCreate();

            InjectAndInvokeInit();
        }

        protected void InjectAndInvokeInit()
        {
            // GetMethod by name searches public members only. Overloaded Init methods make it
            // throw an ambiguity exception, and a type without Init simply skips injection.
            MethodInfo initMethod = this.GetType().GetMethod("Init");

            if (initMethod != null)
            {
                ParameterInfo[] parameters = initMethod.GetParameters();

                object[] resolvedParameters = GetIoCParameterValues(parameters).ToArray();

                initMethod.Invoke(this, resolvedParameters);
            }
        }

        protected List<object> GetIoCParameterValues(System.Reflection.ParameterInfo[] parametersInfo)
        {
            List<object> resolvedParameters = new List<object>();
            foreach (var param in parametersInfo)
            {
                object resolvedParameter;
                if (!Mvx.TryResolve(param.ParameterType, out resolvedParameter))
                {
                    // Type.Missing makes Invoke use the parameter's declared default. Any other
                    // unresolvable parameter aborts service creation.
                    if (param.IsOptional)
                        resolvedParameter = Type.Missing;
                    else
                        throw new MvxIoCResolveException("Failed to resolve parameter for parameter {0} of type {1} when creating {2}", param.Name, param.ParameterType.Name, GetType().FullName);
                        
                }
                resolvedParameters.Add(resolvedParameter);
            }
            return resolvedParameters;
        }
    }
}
