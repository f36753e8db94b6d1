/*
 * STAND-IN for WG-AgentClient.dll (also named FENRIREL-AgentClient.dll), the native agent-client
 * library of the WG-Communication-Server, which is Windows only and can't be had here. It is not the
 * real library: it stands in for the library, the server and the PACs behind it, so that WG_Agent runs
 * on Mono. Built as libWG-AgentClient.so beside WG_Agent.exe; on Windows the real library takes its place.
 *
 * All files are in the working folder:
 *  - AccountSetting.xml, the client's saved record: the port IDs to detect are its PortID="..." attributes.
 *  - WG-Communication-Server.txt, the server and its PACs, written by hand, one PAC a line:
 *      PAC-PORT-ID  PAC-type  driver-version      e.g.  20001 1 5.76
 *    PAC type: 1 XP-8xx8-CE6, 2 WP-8xx8, 3 Win-GRAF ViewPAC, 4 WP-5xx8. No file: the server is unreachable.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define RECORD_FILE "AccountSetting.xml"
#define SERVER_FILE "WG-Communication-Server.txt"
#define MAX_PORTS 2001

static int port_ids[MAX_PORTS];
static int port_count;
static int selected_port;
static int updating_port;
static int update_step;

/* Finds portID's line in the server file: -1 no server, 0 no such PAC, 1 found (type and version set). */
static int find_pac(int portID, int *type, int *version)
{
    FILE *f = fopen(SERVER_FILE, "r");
    char line[256];
    int id, t, major, minor, found = 0;

    if (f == NULL) return -1;
    while (!found && fgets(line, sizeof line, f) != NULL)
    {
        minor = 0;
        if (sscanf(line, "%d %d %d.%d", &id, &t, &major, &minor) >= 3 && id == portID)
        {
            *type = t;
            *version = (major << 8) | (minor & 0xff);
            found = 1;
        }
    }
    fclose(f);
    return found;
}

void RefreshAccountSetting(void)
{
    FILE *f = fopen(RECORD_FILE, "rb");
    char *text, *p;
    long size;

    port_count = 0;
    if (f == NULL) return;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    text = calloc(size + 1, 1);
    if (text != NULL && fread(text, 1, size, f) == (size_t)size)
    {
        for (p = strstr(text, "PortID=\""); p != NULL && port_count < MAX_PORTS; p = strstr(p + 8, "PortID=\""))
            port_ids[port_count++] = atoi(p + 8);
    }
    free(text);
    fclose(f);
}

int GetPORTID_Amount(void)
{
    RefreshAccountSetting();
    return port_count;
}

int GetPORTID(int index)
{
    return (index >= 0 && index < port_count) ? port_ids[index] : -1;
}

int GetPORTID_Status(int index)
{
    int type, version;
    return index >= 0 && index < port_count && find_pac(port_ids[index], &type, &version) == 1;
}

int GetServerStatus(void)
{
    FILE *f = fopen(SERVER_FILE, "r");
    if (f == NULL) return -1;
    fclose(f);
    return 0;
}

void SetPort(int portID)
{
    selected_port = portID;
}

short GetVer(void)
{
    int type, version;
    return find_pac(selected_port, &type, &version) == 1 ? (short)version : 0;
}

short GetPACType(void)
{
    int type, version;
    return find_pac(selected_port, &type, &version) == 1 ? (short)type : 0;
}

int UpdateDriverOk(void)
{
    return updating_port == 0;
}

int StartUpdateDriver(int portID)
{
    int type, version;
    if (find_pac(portID, &type, &version) != 1) return 0;
    updating_port = portID;
    update_step = 0;
    return 1;
}

/* Each call moves the update on; at 100 it is done. */
int GetStepUpdate(void)
{
    if (updating_port != 0)
    {
        update_step += 10;
        if (update_step >= 100)
        {
            update_step = 100;
            updating_port = 0;
        }
    }
    return update_step;
}

/* 0, or -6 when the server goes away during the update, -7 when the PAC does. */
int GetUpdateState(void)
{
    int type, version, found;
    if (updating_port == 0) return 0;
    found = find_pac(updating_port, &type, &version);
    return found < 0 ? -6 : (found == 0 ? -7 : 0);
}

void CnacelStepUpdate(void)
{
    updating_port = 0;
}
