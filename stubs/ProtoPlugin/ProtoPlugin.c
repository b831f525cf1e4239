/* Stand-in for the native ProtoPlugin library, not its device-program compiler and virtual machine:
   read_script only checks that parentheses balance, and a device's round moves it by the offsets
   it heard since the last one. z is up. */
#include <stdlib.h>

typedef struct { float x, y, z; } vec;
typedef struct { vec pos, heard; } machine;

static float range = -1;

void *initializeController(int argc, const char *args) { return malloc(1); }

void destroy(void *controller) { free(controller); }

int read_script(void *controller, const char *program) {
    int open = 0;
    for (; *program; program++) {
        if (*program == '(') open++;
        if (*program == ')' && --open < 0) return -1;
    }
    return open ? -1 : 0;
}

void set_position(machine *m, float x, float y, float z) {
    m->pos = (vec){x, y, z};
}

machine *createMachine(int id, void *controller, float x, float y, float z) {
    machine *m = calloc(1, sizeof *m);
    set_position(m, x, y, z);
    return m;
}

void set_radio_range(int r) { range = r; }

void receive_message(machine *m, machine *src, float x, float y, float z) {
    if (range >= 0 && x * x + y * y + z * z > range * range) return;
    m->heard.x += x;
    m->heard.y += y;
    m->heard.z += z;
}

void execMachine(double time, machine *m, vec *pos) {
    m->pos.x += m->heard.x;
    m->pos.y += m->heard.y;
    m->pos.z += m->heard.z;
    m->heard = (vec){0, 0, 0};
    *pos = m->pos;
}
