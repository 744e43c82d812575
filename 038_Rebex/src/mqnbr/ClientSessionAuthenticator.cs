using System;
using System.Reflection;

namespace mqnbr
{
    /// <summary>
    /// Base for the step-by-step login exchange; subclasses drive the message types through
    /// reflection.
    /// </summary>
    internal abstract class ClientSessionAuthenticator : IDisposable
    {
        /// <summary>
        /// Creates an authenticator based on the given flags and message types.
        /// </summary>
        public static ClientSessionAuthenticator? CreateFrameworkBasedAuthenticator(Type[] types, string userName, string password, string userDomain)
        {
            // Expects at least four types in this order: flags, message 1, message 2, message 3.
            return CreateRebexBasedAuthenticator(userName, password, userDomain, types[0], types[1], types[2], types[3]);
        }

        public static ClientSessionAuthenticator? CreateRebexBasedAuthenticator(string userName, string password, string userDomain)
        {
            Type? flagsType;
            Type? type1MessageType;
            Type? type2MessageType;
            Type? type3MessageType;
            try
            {
                // Loads an exact strong-named assembly; if the load fails, null is returned
                // instead of an exception.
                Assembly a = Assembly.Load(new AssemblyName("Rebex.Net.SccProvider, Version=3.6.8088.0, PublicKeyToken=3db0ff2ac454130e"));
                flagsType = a.GetType("Rebex.Net.SspiNegotiateFlags");
                type1MessageType = a.GetType("Rebex.Net.SspiNegotiateMessageType1");
                type2MessageType = a.GetType("Rebex.Net.SspiNegotiateMessageType2");
                type3MessageType = a.GetType("Rebex.Net.SspiNegotiateMessageType3");
            }
            catch
            {
                // Any load failure is treated as "not available", so callers must handle null.
                return null;
            }

            return CreateRebexBasedAuthenticator(userName, password, userDomain, flagsType, type1MessageType, type2MessageType, type3MessageType);
        }

        private static ClientSessionAuthenticator? CreateRebexBasedAuthenticator(string userName, string password, string userDomain, Type? flagsType, Type? type1MessageType, Type? type2MessageType, Type? type3MessageType)
        {
            // GetType returns null when a type is missing, so one missing type turns off the whole
            // authenticator.
            if (flagsType == null || type1MessageType == null || type2MessageType == null || type3MessageType == null)
                return null;

            // If message 3 can be built straight from message 2, the simpler adapter is used;
            // otherwise the adapter that copies the flags and challenge by hand.
            if (type3MessageType.GetConstructor(new Type[] { type2MessageType }) != null)
            {
                return new RebexClientSessionAuthenticator(userName, password, userDomain, flagsType, type1MessageType, type2MessageType, type3MessageType);
            }
            else
            {
                return new RebexClientSessionAuthenticatorV3(userName, password, userDomain, flagsType, type1MessageType, type2MessageType, type3MessageType);
            }
        }

        /// <summary>
        /// Calculates the next message according to the underlying implementation.
        /// </summary>
        /// <param name="serverResponse">The message as returned by the server.</param>
        /// <returns>The next message.</returns>
        public byte[] ComputeNextMessage(byte[] serverResponse, out bool continueNegotiating)
        {
            try
            {
                // Reflection wraps errors from the loaded types in TargetInvocationException; they
                // surface as NotSupportedException with the original kept as the inner exception.
                return CalculateResponse(serverResponse, out continueNegotiating);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw new NotSupportedException(ResourcesText.NegotiateInitializationNegotiateNotSupported, ex);
            }
        }

        /// <summary>
        /// Creates an instance of a type.
        /// </summary>
        protected object? CreateInstance(Type type, params object?[]? args)
        {
            // An empty argument list becomes null, so the parameterless constructor is chosen.
            if (args != null && args.Length == 0)
                args = null;

            return Activator.CreateInstance(type, args);
        }

        /// <summary>
        /// Sets the property value of an object.
        /// </summary>
        protected void SetInstanceProperty(object? target, string propertyName, object? value)
        {
            // Non-public setters are reachable too; a missing property is reported as unsupported.
            PropertyInfo? prop = target!.GetType().GetProperty(propertyName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) ??
                throw new NotSupportedException(ResourcesText.NegotiateInitializationNegotiateNotSupported);
            prop.SetValue(target, value, null);
        }

        /// <summary>
        /// Gets a value of an object property.
        /// </summary>
        protected object GetInstanceProperty(object target, string propertyName)
        {
            // Only public properties are looked up here, unlike the setter helper.
            PropertyInfo? prop = target.GetType().GetProperty(propertyName) ??
                throw new NotSupportedException(ResourcesText.NegotiateInitializationNegotiateNotSupported);
            return prop.GetValue(target, null)!;
        }

        /// <summary>
        /// Gets the user name.
        /// </summary>
        protected string UserName { get; private set; }
        /// <summary>
        /// Gets the user password.
        /// </summary>
        protected string Password { get; private set; }
        /// <summary>
        /// Gets the user domain.
        /// </summary>
        protected string UserDomain { get; private set; }

        /// <summary>
        /// Gets negotiate flags.
        /// </summary>
        protected Type NegotiateFlagsType { get; private set; }
        /// <summary>
        /// Gets first message type.
        /// </summary>
        protected Type MessageType1Type { get; private set; }
        /// <summary>
        /// Gets second message type.
        /// </summary>
        protected Type MessageType2Type { get; private set; }
        /// <summary>
        /// Gets third message type.
        /// </summary>
        protected Type MessageType3Type { get; private set; }

        /// <summary>
        /// Returns a message.
        /// </summary>
        protected abstract byte[] CalculateResponse(byte[] serverResponse, out bool continueNegotiating);

        /// <summary>
        /// Creates a new instance of the <see cref="ClientSessionAuthenticator"/> class.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        /// <param name="userDomain">The user domain.</param>
        /// <param name="flagsType">Negotiate flags.</param>
        /// <param name="type1MessageType">Type 1 message type.</param>
        /// <param name="type2MessageType">Type 2 message type.</param>
        /// <param name="type3MessageType">Type 3 message type.</param>
        public ClientSessionAuthenticator(string userName, string password, string userDomain, Type flagsType, Type type1MessageType, Type type2MessageType, Type type3MessageType)
        {
            // The type fields are set first so they hold values even when the user name is split
            // below.
            NegotiateFlagsType = flagsType;
            MessageType1Type = type1MessageType;
            MessageType2Type = type2MessageType;
            MessageType3Type = type3MessageType;

            // Cut domain name from userName
            int slash = userName.IndexOf('\\');
            if (slash < 0)
                slash = userName.IndexOf('/');
            if (slash >= 0)
            {
                // A domain inside the user name replaces the userDomain argument.
                userDomain = userName.Substring(0, slash);
                userName = userName.Substring(slash + 1);
            }
            // never null
            if (password == null || password.Length == 0)
                password = "";
            // Domain and password become empty strings when absent, so later property sets never
            // get null.
            if (userDomain == null)
                userDomain = "";

            UserName = userName;
            UserDomain = userDomain;
            Password = password;
        }

        /// <summary>
        /// Implements a resource cleanup.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
