using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using ModuleRuntime;

internal static partial class Module1
{
	/// <summary>
	/// Set once the per-process start-up (the process-wide exit list) has run.
	/// </summary>
	[FixedAddressValueType]
	internal static bool _perProcessInitialized;

	/// <summary>
	/// Set once the native start-up has run.
	/// </summary>
	[FixedAddressValueType]
	internal static bool _nativeInitialized;

	/// <summary>
	/// Set while the native runtime was started by this module, so that _cexit is owed.
	/// </summary>
	[FixedAddressValueType]
	internal static bool _nativeStartedByModule;

	[FixedAddressValueType]
	internal static bool _initializedByNativeThunk;

	/// <summary>
	/// The count of domains that started this module.
	/// </summary>
	[FixedAddressValueType]
	internal static int _domainCount;

	/// <summary>
	/// Begin and end of the process-wide exit-callback list, encoded like __onexitbegin_app_domain.
	/// The exit lists are typed void**: Mono cannot load a pointer to a function pointer in a
	/// signature, so each entry is cast to delegate*&lt;void&gt; where it is called.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitbegin_m;

	[FixedAddressValueType]
	internal static unsafe void** __onexitend_m;

	/// <summary>
	/// The capacity of the process-wide exit-callback list in entries.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_m;

	[FixedAddressValueType]
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	/// <summary>
	/// The reason of the native DllMain that is running; no native DllMain runs here.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	/// <summary>
	/// The module's start: it runs the language support's start-up phases once per domain.
	/// </summary>
	[SecuritySafeCritical]
	static unsafe Module1()
	{
		LanguageSupport languageSupport;
		ConstructLanguageSupport(&languageSupport);
		try
		{
			InitializeLanguageSupport(&languageSupport);
		}
		finally
		{
			DestroyLanguageSupport(&languageSupport);
		}
	}

	/// <summary>
	/// This module has per-process start-up: the process-wide exit list.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasPerProcessStartup()
	{
		return true;
	}

	/// <summary>
	/// This module has no native start-up of its own: the C runtime here is the system's.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNativeStartup()
	{
		return false;
	}

	/// <summary>
	/// The default-domain phase: sets up the process-wide exit list once. Managed initializers
	/// must not run while a native DllMain is attaching or detaching.
	/// </summary>
	[SecurityCritical]
	internal static void InitializePerProcess()
	{
		if (!__scrt_is_safe_for_managed_code())
		{
			throw new InvalidOperationException("Managed initializers cannot run while the native DllMain runs.");
		}
		if (!_perProcessInitialized)
		{
			_initatexit_m();
			_perProcessInitialized = true;
		}
	}

	[SecurityCritical]
	internal static unsafe void RunStartupPhases(LanguageSupport* s)
	{
		if (CanRunManagedInitializers())
		{
			InitializeDefaultDomain(s);
		}
		SetString((StringSlot*)s, "The C++ module failed to load during appdomain initialization.\n");
		_domainInitProgress = Progress.Started;
		_initatexit_app_domain();
		_domainInitProgress = Progress.Finished;
		_unloadRegistrationProgress = Progress.Started;
		RegisterUnloadEvents(s);
		Interlocked.Increment(ref _handlerRegistrations);
		_handlerRegistered = true;
		_unloadRegistrationProgress = Progress.Finished;
	}

	/// <summary>
	/// The process-wide shut-down, run by the last domain to close.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void UninitializeDefaultDomain()
	{
		ExitDefaultDomain(null);
	}

	[SecurityCritical]
	internal static unsafe void _app_exit_callback()
	{
		_domainUnloadProgress = Progress.Started;
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
		_domainUnloadProgress = Progress.Finished;
	}

	[SecurityCritical]
	internal static unsafe void _exit_callback()
	{
		RunExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size_m);
	}

	/// <summary>
	/// Runs the entries of an exit list newest first, frees the list and releases the lock
	/// reference that set it up. Begin and end are kept encoded; a list never set up is null.
	/// </summary>
	[SecurityCritical]
	private static unsafe void RunExitList(ref void** begin, ref void** end, ref ulong size)
	{
		if (begin == null)
		{
			return;
		}
		void** first = (void**)DecodePointer(begin);
		void** last = (void**)DecodePointer(end);
		begin = null;
		end = null;
		size = 0uL;
		while (last > first)
		{
			last--;
			if (*last != null)
			{
				((delegate*<void>)*last)();
			}
		}
		Marshal.FreeHGlobal(new IntPtr(first));
		ReleaseLockRef();
	}

	/// <summary>
	/// Keeps value in _storedHandle through a new GCHandle.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void AllocStoredHandle(object value)
	{
		_storedHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	[SecurityCritical]
	internal static unsafe object GetStoredLock()
	{
		if (_storedHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr(new IntPtr(_storedHandle)).Target;
	}

	[SecurityCritical]
	internal static unsafe void FreeStoredHandle()
	{
		if (_storedHandle != null)
		{
			GCHandle.FromIntPtr(new IntPtr(_storedHandle)).Free();
			_storedHandle = null;
		}
	}
}
