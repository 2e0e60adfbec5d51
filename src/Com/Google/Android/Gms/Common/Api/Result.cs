namespace Com.Google.Android.Gms.Common.Api {

   /// <summary>
   /// <para>A deferred result object returned by methods that accept <code>PendingResultCallback</code>s. An object implementing this interface provides access to the typed result and to the <code>Status</code> of the operation. </para>
   /// </summary>
   /// <java-name>
   /// com/google/android/gms/common/api/Result
   /// </java-name>
   public interface Result {

      /// <summary>
      /// <para>Access the Status of the operation. </para>
      /// </summary>
      /// <returns>
      /// <para>A <code>Status</code>. </para>
      /// </returns>
      /// <java-name>
      /// getStatus
      /// </java-name>
      Status getStatus();
   }
}
