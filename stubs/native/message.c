/* Stand-in for coredll.dll's SendMessage: the message goes to the window's real WinForms
   control through the managed stand-in of the device's forms library
   (Microsoft.WindowsCE.Forms.dll, class WindowMessages), called with Mono's embedding API.
   The mono_* functions are looked up at run time, so the library loads outside Mono too. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>
#include "device.h"

#define MONO_FN(name) static __typeof__(name) *p_##name
MONO_FN(mono_domain_get);
MONO_FN(mono_domain_assembly_open);
MONO_FN(mono_assembly_get_image);
MONO_FN(mono_class_from_name);
MONO_FN(mono_class_get_method_from_name);
MONO_FN(mono_runtime_invoke);
MONO_FN(mono_object_unbox);
MONO_FN(mono_object_get_class);
MONO_FN(mono_class_get_name);

#define FORMS "Microsoft.WindowsCE.Forms"

/* The managed receiver WindowMessages.NativeSend, found once. */
static MonoMethod *receiver(void)
{
    static MonoMethod *method;
    if (method)
        return method;
#define LOOKUP(name) if (!(p_##name = (__typeof__(name) *)dlsym(RTLD_DEFAULT, #name))) return NULL
    LOOKUP(mono_domain_get); LOOKUP(mono_domain_assembly_open); LOOKUP(mono_assembly_get_image);
    LOOKUP(mono_class_from_name); LOOKUP(mono_class_get_method_from_name);
    LOOKUP(mono_runtime_invoke); LOOKUP(mono_object_unbox);
    LOOKUP(mono_object_get_class); LOOKUP(mono_class_get_name);
    MonoDomain *domain = p_mono_domain_get();
    if (!domain)
        return NULL;
    /* Loaded already by the program, or else the one beside this library. */
    MonoAssembly *assembly = p_mono_domain_assembly_open(domain, FORMS);
    if (!assembly) {
        Dl_info self;
        char dir[1024], path[1200];
        if (!dladdr((void *)receiver, &self) || !self.dli_fname)
            return NULL;
        snprintf(dir, sizeof dir, "%s", self.dli_fname);
        snprintf(path, sizeof path, "%s/" FORMS ".dll", dirname(dir));
        assembly = p_mono_domain_assembly_open(domain, path);
    }
    if (!assembly)
        return NULL;
    MonoClass *klass = p_mono_class_from_name(p_mono_assembly_get_image(assembly), FORMS, "WindowMessages");
    if (klass)
        method = p_mono_class_get_method_from_name(klass, "NativeSend", 4);
    return method;
}

/* Both forms the parts declare: lParam an int or a string (UTF-8, as marshalled). */
__attribute__((visibility("default")))
int SendMessage(void *hWnd, unsigned int msg, int wParam, intptr_t lParam)
{
    MonoMethod *method = receiver();
    if (!method) {
        device_log("SendMessage(%p, 0x%X, %d): no managed forms library (" FORMS ".dll) to answer", hWnd, msg, wParam);
        return 0;
    }
    int message = (int)msg;
    void *args[] = { &hWnd, &message, &wParam, &lParam };
    MonoObject *exception = NULL;
    MonoObject *answer = p_mono_runtime_invoke(method, NULL, args, &exception);
    if (exception || !answer) {
        device_log("SendMessage(%p, 0x%X, %d): %s", hWnd, msg, wParam,
                   exception ? p_mono_class_get_name(p_mono_object_get_class(exception)) : "no answer");
        return 0;
    }
    int result = *(int *)p_mono_object_unbox(answer);
    if (msg == 0x14C) /* CB_FINDSTRING: lParam is the text searched for */
        device_log("SendMessage(%p, 0x%X, %d, \"%s\") = %d", hWnd, msg, wParam, (const char *)lParam, result);
    else
        device_log("SendMessage(%p, 0x%X, %d) = %d", hWnd, msg, wParam, result);
    return result;
}
