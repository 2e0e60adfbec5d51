namespace Com.Google.Android.Gms.Common.Api {

   /// <summary>
   /// <para>The callback invoked with the results of a requested operation on a client. </para>
   /// </summary>
   /// <java-name>
   /// com/google/android/gms/common/api/ResultCallback
   /// </java-name>
   public interface ResultCallback<R> where R : Result
   {

      /// <summary>
      /// <para>Called with the results of a requested operation on a client. </para>
      /// </summary>
      /// <java-name>
      /// onResult
      /// </java-name>
      void onResult(R arg_Result_1);
   }
}
