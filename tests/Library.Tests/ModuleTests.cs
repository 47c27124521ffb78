/*
 * Tests the module's start-up, shut-down, exit-callback lists and reference-counted lock by
 * reading and setting Module1's static fields directly. All tests share that process-wide state,
 * so each test that calls ShutDown ends with Restart. Restart clears the progress flags and
 * counters and runs the language-support initialization again, leaving one started domain for the
 * next test. Push appends a function pointer to an encoded exit list, and the static calls builder
 * records the order in which those callbacks fire.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using ModuleRuntime;
using Xunit;

/// <summary>
/// The module's start-up, shut-down and lock. Each test that shuts the module down starts it again.
/// </summary>
public unsafe class ModuleTests
{
    /// <summary>
    /// Shared by every callback below. Tests clear it first, then compare the joined tokens to
    /// learn the order in which the exit lists ran.
    /// </summary>
    private static readonly StringBuilder calls = new StringBuilder();

    private static void First() => calls.Append("first;");

    private static void Second() => calls.Append("second;");

    private static void Process() => calls.Append("process;");

    /// <summary>
    /// The end pointer of an exit list is stored encoded. Decoding it gives the free slot, the
    /// callback is written there, and the encoded address of the next slot is stored back through
    /// ref, so end stays just past the newest entry.
    /// </summary>
    private static void Push(ref void** end, delegate*<void> callback)
    {
        void** last = (void**)Module1.DecodePointer(end);
        *last = callback;
        end = (void**)Module1.EncodePointer(last + 1);
    }

    /// <summary>
    /// The unload notification: with one domain started, the last domain closes.
    /// </summary>
    private static void ShutDown()
    {
        // Exactly one domain must be open, so this notification closes the last domain and the
        // count drops to zero.
        Assert.Equal(1, Module1._domainCount);
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Assert.Equal(0, Module1._domainCount);
    }

    /// <summary>
    /// Clears each flag and counter that a shut-down or failed start leaves set, then constructs,
    /// initializes and destroys a stack language-support object to start the module again. Destroy
    /// sits in finally so the object is torn down even when initialization throws.
    /// </summary>
    private static void Restart()
    {
        Module1.ResetUnloadStarted();
        Module1.ResetHandlerRegistrations();
        Module1.ResetHandlerRegistered();
        Module1.ResetDomainInitProgress();
        Module1.ResetUnloadRegistrationProgress();
        Module1.ResetDomainUnloadProgress();
        Module1.ResetLoadFailureProgress();
        LanguageSupport languageSupport;
        Module1.ConstructLanguageSupport(&languageSupport);
        try
        {
            Module1.InitializeLanguageSupport(&languageSupport);
        }
        finally
        {
            Module1.DestroyLanguageSupport(&languageSupport);
        }
    }

    [Fact]
    public void LoadingTheModuleRunsItsStartUp()
    {
        // A type initializer runs at most once, so if an earlier test already triggered it this
        // call does nothing, and the asserts see the state that start-up or the last Restart left.
        RuntimeHelpers.RunClassConstructor(typeof(Module1).TypeHandle);
        Assert.True(Module1._perProcessInitialized);
        Assert.True(Module1.__onexitbegin_m != null);
        Assert.True(Module1.__onexitbegin_app_domain != null);
        Assert.Equal(Progress.Finished, Module1._domainInitProgress);
        Assert.Equal(Progress.Finished, Module1._unloadRegistrationProgress);
        Assert.True(Module1._handlerRegistered);
        Assert.True(Module1._handlerRegistrations > 0);
        Assert.Equal(1, Module1._domainCount);
        Assert.Equal(2, Module1._lockDepth);
    }

    [Fact]
    public void UnloadRunsTheExitCallbacksOnceNewestFirst()
    {
        // Two callbacks go to the per-domain list and one to the per-process list. The expected
        // string shows the domain list runs newest first and before the process list.
        calls.Clear();
        Push(ref Module1.__onexitend_app_domain, &First);
        Push(ref Module1.__onexitend_app_domain, &Second);
        Push(ref Module1.__onexitend_m, &Process);

        ShutDown();
        // A second notification after the count reached zero must not run any callback again, or
        // the expected string would hold repeated tokens.
        Module1.OnDomainUnload(null, EventArgs.Empty);

        Assert.Equal("second;first;process;", calls.ToString());
        Assert.True(Module1.__onexitbegin_app_domain == null);
        Assert.True(Module1.__onexitbegin_m == null);
        Assert.False(Module1._perProcessInitialized);
        Assert.Equal(Progress.Finished, Module1._domainUnloadProgress);
        Assert.False(Module1.HasLock());
        Restart();
        Assert.True(Module1._perProcessInitialized);
        Assert.Equal(1, Module1._domainCount);
    }

    [Fact]
    public void UnloadDoesNothingWithoutRegisteredHandlers()
    {
        // The count is saved so it can be restored. With it reset to zero, the unload notification
        // leaves the domain count and the per-domain exit list untouched.
        int registrations = Module1._handlerRegistrations;
        Module1.ResetHandlerRegistrations();
        Module1.OnDomainUnload(null, EventArgs.Empty);
        Assert.Equal(1, Module1._domainCount);
        Assert.True(Module1.__onexitbegin_app_domain != null);
        // Restored so later tests that shut down see the handlers as registered.
        Module1._handlerRegistrations = registrations;
    }

    [Fact]
    public void AFailingPhaseGivesModuleLoadExceptionWithItsTextAndCleansUp()
    {
        ShutDown();
        Module1.ResetUnloadStarted();
        // With the reason field set to 1, the default-appdomain phase of initialization fails,
        // which is what the message assert below checks.
        Module1.__scrt_native_dllmain_reason = 1;
        LanguageSupport languageSupport;
        Module1.ConstructLanguageSupport(&languageSupport);
        ModuleLoadException failure = null;
        try
        {
            Module1.InitializeLanguageSupport(&languageSupport);
        }
        catch (ModuleLoadException e)
        {
            failure = e;
        }
        finally
        {
            Module1.DestroyLanguageSupport(&languageSupport);
            // Set back in finally so the Restart at the end of the test does not fail the same
            // way.
            Module1.__scrt_native_dllmain_reason = uint.MaxValue;
        }

        // The message names the failing phase and ends in a newline, and the inner exception keeps
        // the original error. The domain count and the lock show the failed start was undone.
        Assert.Equal("The C++ module failed to load while attempting to initialize the default appdomain.\n", failure.Message);
        Assert.IsType<InvalidOperationException>(failure.InnerException);
        Assert.Equal(0, Module1._domainCount);
        Assert.False(Module1.HasLock());
        Restart();
    }

    [Fact]
    public void ManagedInitializersRunOnlyUntilThePerProcessStartUpIsDone()
    {
        // Managed initializers are refused once per-process start-up is done. Clearing the flag
        // allows them, and the flag is set back so other tests see a started module.
        Assert.False(Module1.CanRunManagedInitializers());
        Module1._perProcessInitialized = false;
        Assert.True(Module1.CanRunManagedInitializers());
        Module1._perProcessInitialized = true;
    }

    [Fact]
    public void TheDefaultDomainExitEndsTheNativeRuntimeOnlyWhenOwed()
    {
        ShutDown();
        // The module owes the native shut-down because it started the runtime. Exiting the default
        // domain clears both flags and returns the native state to uninitialized.
        Module1._nativeStartedByModule = true;
        Module1._nativeInitialized = true;
        Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_initialized;
        Module1.ExitDefaultDomain(null);
        Assert.False(Module1._nativeStartedByModule);
        Assert.False(Module1._nativeInitialized);
        Assert.Equal(__scrt_native_startup_state.__scrt_uninitialized, Module1.__scrt_current_native_startup_state);

        // With the flags now cleared, the same call leaves an initialized native state alone.
        Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_initialized;
        Module1.ExitDefaultDomain(null);
        Assert.Equal(__scrt_native_startup_state.__scrt_initialized, Module1.__scrt_current_native_startup_state);
        // Reset by hand so Restart begins from the state the first case left.
        Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_uninitialized;
        Restart();
    }

    [Fact]
    public void TheLockLivesWhileItIsReferenced()
    {
        ShutDown();
        Assert.False(Module1.HasLock());
        Assert.Null(Module1.GetStoredHandle());
        Assert.False(Module1.TryEnterLock());

        // AddLockRef creates the lock object and AcquireLockRef adds a reference to that same
        // object. The stored GCHandle targets it as well.
        Module1.AddLockRef();
        object lockObject = Module1.GetStoredLock();
        Assert.NotNull(lockObject);
        Assert.True(Module1.AcquireLockRef());
        Assert.Same(lockObject, Module1.GetStoredLock());
        Assert.Same(lockObject, ((GCHandle)Module1.GetStoredHandle()).Target);
        Assert.True(Module1.TryEnterLock());
        Assert.True(Monitor.IsEntered(lockObject));
        Assert.True(Module1.TryExitLock());
        Assert.False(Monitor.IsEntered(lockObject));

        // Dropping one of the two references keeps the lock alive. Dropping the last one frees it,
        // after which exiting the lock fails.
        Module1.ReleaseLockRef();
        Assert.True(Module1.HasLock());
        Module1.RemoveLockRef();
        Assert.False(Module1.HasLock());
        Assert.False(Module1.TryExitLock());
        Restart();
    }
}
