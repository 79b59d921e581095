/*
 * Pairs a success flag with a message text, both set together through the constructor.
 */
namespace FocusBracketer {
    public struct CaptureResult {
        public bool result;
        public string message;

        public CaptureResult(bool result, string message) {
            this.result = result;
            this.message = message;
        }
    }
}
