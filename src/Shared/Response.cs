/*
 * Carries an operation's outcome; Success stays false until set.
 */
namespace Shared
{
    public class Response
    {
        public bool Success { get; set; } = false;
        public string ErrorMessage { get; set; }
    }
}
