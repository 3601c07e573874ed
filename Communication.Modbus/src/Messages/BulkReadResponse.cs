namespace Communication.Modbus.Messages
{
   public class BulkReadResponse : WriteMessageResponse
   {
      /// <summary>
      /// Passes ModbusFunction.ReadExceptionStatus to the base constructor, so every instance
      /// carries that function.
      /// </summary>
      public BulkReadResponse()
         : base(ModbusFunction.ReadExceptionStatus)
      {
      }
   }
}
