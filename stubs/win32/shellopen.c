/* A stand-in for the Windows shell opening a document with its program, used when the
   program runs under Mono on Linux: `make run` preloads it into mono (LD_PRELOAD). Mono's
   Process.Start refuses a file that is not executable and, in this Mono, never reaches
   xdg-open; here such a file counts as executable and is started through xdg-open. */
#define _GNU_SOURCE /* RTLD_NEXT, execvpe */
#include <dlfcn.h>
#include <stdlib.h>
#include <sys/stat.h>
#include <unistd.h>

static int (*real_access)(const char *, int);
static int (*real_execve)(const char *, char *const[], char *const[]);

/* A regular file that cannot be run: a document. */
static int is_document(const char *path)
{
    struct stat st;

    if (!real_access) {
        real_access = (int (*)(const char *, int))dlsym(RTLD_NEXT, "access");
        real_execve = (int (*)(const char *, char *const[], char *const[]))dlsym(RTLD_NEXT, "execve");
    }
    return stat(path, &st) == 0 && S_ISREG(st.st_mode) && real_access(path, X_OK) != 0;
}

int access(const char *path, int mode)
{
    if (is_document(path) && mode == X_OK)
        return 0;
    return real_access(path, mode);
}

/* A document runs as "xdg-open document arguments...". */
int execve(const char *path, char *const argv[], char *const envp[])
{
    if (is_document(path)) {
        int count = 0;
        while (argv[count])
            count++;
        char **open_argv = calloc(count + 2, sizeof(char *));
        open_argv[0] = "xdg-open";
        open_argv[1] = (char *)path;
        for (int i = 1; i < count; i++)
            open_argv[i + 1] = argv[i];
        return execvpe("xdg-open", open_argv, envp);
    }
    return real_execve(path, argv, envp);
}
