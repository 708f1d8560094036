#pragma warning disable 1591
namespace Com.Google.Android.Gms.Common.Api
{
    using UnityEngine;


    /// <summary>
    /// A base interface for result callbacks. This interface must be extended for each individual
    /// {@link Result}:
    ///
    ///
    /// <pre>
    /// Result results;
    /// results.setResultCallback(new ResultCallback&lt;Result>() {
    ///     &#64;Override
    ///     public void onResult(Result result) {
    ///         // act on result
    ///     }
    /// });
    /// </pre>
    /// </summary>
    /// <typeparam name="R"> the results type that this callback will handle. </typeparam>
    public interface ResultCallback<R> where R : Result
    {
        /// <summary>
        /// Called when the {@link Result} has been computed. This callback will be executed on
        /// the client's main (UI) thread.
        /// </summary>
        /// <param name="  result  "> the Result of the requested operation. </param>
        void onResult(R arg_Result_1);
    }
}
#pragma warning restore 1591
