# Builds the program folder out/ (the program, its stand-ins and data files) and runs the program
# or the tests. The program runs with Mono under X: its own two-screen Xvfb when DISPLAY is unset;
# the tests on two screens side by side (tests/twoscreens.sh).
OUT := out
SCREENS := -screen 0 1366x768x24 -screen 1 1366x768x24 +xinerama
# With no sound card, ALSA's default PCM is the null stand-in in stubs/ (the chime plays into nothing).
NOSOUND := $(if $(wildcard /dev/snd/pcm*),,ALSA_CONFIG_PATH=$(CURDIR)/stubs/asound.conf)
RUNNER = $(shell dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net452/xunit.console.exe

.PHONY: all build test run clean

all: build

build:
	dotnet build src/KenKenTyuPLUS260K.csproj
	dotnet build stubs/scrTyu015/scrTyu015.csproj -o $(OUT)/scrTyu
	gcc -O2 -o $(OUT)/SilentPlayerKKT21.exe stubs/SilentPlayerKKT21.c
	gcc -O2 -shared -fPIC -o $(OUT)/libkernel32stub.so stubs/kernel32.c

test: build
	dotnet build tests/KenKenTyu.Tests.csproj
	cp -r $(OUT)/SilentPlayerKKT21.exe $(OUT)/libkernel32stub.so $(OUT)/scrTyu tests/bin/
	MONO_IOMAP=all $(NOSOUND) xvfb-run -a -s "-screen 0 1366x768x24" sh tests/twoscreens.sh mono $(RUNNER) tests/bin/KenKenTyu.Tests.dll -noshadow -parallel none

run: build
	cd $(OUT) && if [ -n "$$DISPLAY" ]; then MONO_IOMAP=all $(NOSOUND) mono KenKenTyuPLUS260K.exe; \
	else MONO_IOMAP=all $(NOSOUND) xvfb-run -a -s "$(SCREENS)" mono KenKenTyuPLUS260K.exe; fi

clean:
	rm -rf $(OUT) tests/bin tests/obj src/obj stubs/*/bin stubs/*/obj
