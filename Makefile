# Builds the program, its libraries, the tests and the native stand-ins of stubs/win32.
#   make          build everything
#   make test     build everything and run every test under Xvfb
#   make run      start the program on $DISPLAY with the stand-ins of stubs/ ready
NATIVE := build/native
EXE := src/QuickIT/bin/Release/net48/QuickIT.exe
WEB_PORT := 8765
export DOTNET_CLI_TELEMETRY_OPTOUT := 1
export DOTNET_NOLOGO := 1
# HKEY_LOCAL_MACHINE of Mono's registry, beside the user's own keys
export MONO_REGISTRY_PATH ?= $(HOME)/.mono/machine-registry

.PHONY: all native build test run

all: build

native: $(NATIVE)/libwin32.so $(NATIVE)/libshellopen.so $(NATIVE)/sample.cpl

$(NATIVE)/libwin32.so: stubs/win32/win32.c
	mkdir -p $(NATIVE)
	gcc -shared -fPIC -O2 -Wall -o $@ $< -lX11 -lXRes -ldl

$(NATIVE)/libshellopen.so: stubs/win32/shellopen.c
	mkdir -p $(NATIVE)
	gcc -shared -fPIC -O2 -Wall -o $@ $< -ldl

$(NATIVE)/sample.cpl: stubs/win32/applet.c
	mkdir -p $(NATIVE)
	gcc -shared -fPIC -O2 -Wall -o $@ $<

build: native
	dotnet build src/QuickIT/QuickIT.csproj
	dotnet build tests/Tests.csproj

# The tests run with a HOME of their own, which they fill.
test: build
	rm -rf build/testhome && mkdir -p build/testhome
	HOME=$(CURDIR)/build/testhome MONO_REGISTRY_PATH=$(CURDIR)/build/testhome/machine-registry \
	    bash stubs/registry/shellfolders.sh
	HOME=$(CURDIR)/build/testhome MONO_REGISTRY_PATH=$(CURDIR)/build/testhome/machine-registry \
	    DOTNET_CLI_HOME=$(HOME) NUGET_PACKAGES=$(HOME)/.nuget/packages \
	    xvfb-run -a -s "-screen 0 1024x768x24" dotnet test tests/Tests.csproj --no-build

# The program ends its own process when its window closes, so its exit status says nothing.
run: build
	bash stubs/registry/shellfolders.sh
	python3 stubs/web/server.py --port $(WEB_PORT) & web=$$!; \
	PATH=$(CURDIR)/stubs/bin:$$PATH LD_PRELOAD=$(CURDIR)/$(NATIVE)/libshellopen.so mono $(EXE); \
	kill $$web
