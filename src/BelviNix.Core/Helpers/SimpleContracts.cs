using System;

namespace BelviNix.Core.Helpers
{
    /// <summary>
    /// Argument and state checks that throw when they fail.
    /// </summary>
    public static class SimpleContracts
    {
        public static void RequiresNotNull(object value, string paramName)
        {
            if (value == null) throw new ArgumentNullException(paramName);
        }

        /// <summary>
        /// Returns the value unchanged, so it can be used inline in an assignment.
        /// </summary>
        public static T NotNull<T>(this T value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value), typeof(T).Name + " must not be null");
            return value;
        }

        public static void Requires(bool condition, string message)
        {
            if (!condition) throw new InvalidOperationException(message);
        }
    }
}
