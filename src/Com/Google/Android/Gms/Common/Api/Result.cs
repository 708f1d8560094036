#pragma warning disable 1591
namespace Com.Google.Android.Gms.Common.Api
{
    using UnityEngine;


    /// <summary>
    /// Provides methods to interact with the object returned from an asynchronous operation.
    ///
    /// <para>It provides access to details about whether the operation succeeded, whether any
    /// additional action should be performed after a successful call to get() (this is similar
    /// to HTTP status code 202), along with whether or not the operation returned local or remote
    /// data. It also allows a pattern where the results of the operation are accessed through
    /// different methods of the subinterface.</para>
    ///
    /// <p>An implementation of this interface should provide accessors to the data created as
    /// a result of the operation.</p>
    ///
    /// <p>It is not guaranteed that all implementations will provide an accessor for status codes.
    /// Sound design suggests if there are multiple conditions where the operation returns a value,
    /// use the same Status value. If the results can be accessed in other ways (such as a
    /// subinterface of Result that provides methods for accessing the data), it is acceptable to
    /// return null for all held system-level failure Status codes. For instance, if we have an API
    /// for getBuilders that we refresh from over the network, we may double-attribute cancellation,
    /// and not treat it as a system-level failure.
    /// </p>
    /// </summary>
    public interface Result
    {
        /// <summary>
        /// Gets the status result of the operation.
        /// </summary>
        ///
        /// <returns> The status of the operation.
        /// </returns>
        ///
        /// <returns> The status of the Result, or null if this Result does not have a way of
        /// providing status codes.
        /// </returns>
        Status getStatus();
    }
}
#pragma warning restore 1591
