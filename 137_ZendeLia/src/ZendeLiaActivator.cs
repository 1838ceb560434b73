using System;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.Reflection;

namespace ZendeLia
{
    /// <summary>
    /// Builds compiled constructor delegates, so repeated creation avoids the cost of
    /// ConstructorInfo.Invoke.
    /// </summary>
    public static class ZendeLiaActivator
    {
        /// <summary>
        /// Arguments arrive untyped; each one is cast to the matching constructor parameter type
        /// when the delegate runs.
        /// </summary>
        public delegate T ObjectActivator<T>(params object[] args);

        //Creates an dynamic lambda expression that calls the specified constructor.
        public static ObjectActivator<T> GetActivator<T>(ConstructorInfo ctor)
        {
            // Type is read here but not used further.
            Type type = ctor.DeclaringType;
            ParameterInfo[] paramsInfo = ctor.GetParameters();

            //create a single param of type object[]
            ParameterExpression param = Expression.Parameter(typeof(object[]), "args");

            Expression[] argsExp = new Expression[paramsInfo.Length];

            //pick each arg from the params array 
            //and create a typed expression of them
            for (int i = 0; i < paramsInfo.Length; i++)
            {
                Expression index = Expression.Constant(i);
                Type paramType = paramsInfo[i].ParameterType;

                Expression paramAccessorExp = Expression.ArrayIndex(param, index);

                // A wrong argument type or a too-short array fails only when the delegate is
                // called, as an InvalidCastException or IndexOutOfRangeException, not when it is
                // built.
                Expression paramCastExp = Expression.Convert(paramAccessorExp, paramType);

                argsExp[i] = paramCastExp;
            }

            //make a NewExpression that calls the
            //ctor with the args we just created
            NewExpression newExp = Expression.New(ctor, argsExp);

            //create a lambda with the New
            //Expression as body and our param object[] as arg
            LambdaExpression lambda = Expression.Lambda(typeof(ObjectActivator<T>), newExp, param);

            //compile it
            ObjectActivator<T> compiled = (ObjectActivator<T>)lambda.Compile();

            return compiled;
        }
    }
}
