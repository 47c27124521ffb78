using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// The module's runtime details: start-up state, load failures, shut-down handlers and the slots
// through which native memory reaches managed objects.

namespace ModuleRuntime
{
	internal enum Progress
	{
		NotStarted,
		Started,
		Finished
	}

	/// <summary>
	/// The start-up's own state. Its first field is the slot that holds the load-failure message.
	/// </summary>
	internal struct LanguageSupport
	{
		internal StringSlot message;
	}

	internal sealed class ThisModule
	{
	}

	public class ModuleLoadException : Exception
	{
		public ModuleLoadException(string message)
			: base(message)
		{
		}

		public ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	/// <summary>
	/// A load failure during whose cleanup another exception was raised: the first is the inner
	/// exception, the second the nested one.
	/// </summary>
	public class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}

		public Exception NestedException { get; }
	}

	/// <summary>
	/// Runs the registered handlers, newest first and each once, when the domain unloads or the
	/// process exits.
	/// </summary>
	internal sealed class ModuleUninitializer
	{
		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private readonly Stack<EventHandler> handlers = new Stack<EventHandler>();

		private ModuleUninitializer()
		{
			AppDomain.CurrentDomain.DomainUnload += Uninitialize;
			AppDomain.CurrentDomain.ProcessExit += Uninitialize;
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (handlers)
			{
				handlers.Push(handler);
			}
		}

		private void Uninitialize(object sender, EventArgs e)
		{
			while (true)
			{
				EventHandler handler;
				lock (handlers)
				{
					if (handlers.Count == 0)
					{
						return;
					}
					handler = handlers.Pop();
				}
				handler(sender, e);
			}
		}
	}
}

internal enum __scrt_native_startup_state
{
	__scrt_uninitialized,
	__scrt_initializing,
	__scrt_initialized
}

/// <summary>
/// A slot of native memory that holds a GCHandle to a WebHeaderCollection.
/// </summary>
internal struct HeadersSlot
{
	internal GCHandle handle;
}

/// <summary>
/// A slot of native memory that holds a GCHandle to a string.
/// </summary>
internal struct StringSlot
{
	internal GCHandle handle;
}

/// <summary>
/// A slot of native memory that holds a GCHandle to a ProjContext.
/// </summary>
internal struct ContextSlot
{
	internal GCHandle handle;
}

/// <summary>
/// A slot of native memory that holds a GCHandle to a WeakReference of a ProjContext.
/// </summary>
internal struct WeakContextSlot
{
	internal GCHandle handle;
}
