/* Stand-in for the native core infiniiVisionCore.dll: it keeps the services' callbacks and, when
   launched, prints the command line and each service's answer. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef char *(*NativeCallback)(void);

static struct { char *service; NativeCallback callback; } services[16];
static int count;

void RegisterNativeCallback(const char *service, NativeCallback callback)
{
    if (count < 16)
    {
        services[count].service = strdup(service);
        services[count++].callback = callback;
    }
}

int LaunchInfiniivision(const char *commandLine)
{
    printf("infiniiVisionCore: command line \"%s\"\n", commandLine);
    for (int i = 0; i < count; i++)
    {
        /* The marshaller allocated the answer. */
        char *answer = services[i].callback();
        printf("infiniiVisionCore: %s: %s\n", services[i].service, answer);
        free(answer);
    }
    fflush(stdout);
    return 0;
}
