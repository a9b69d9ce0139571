# Builds BraviVel.dll, the shell32 and user32 stand-ins (libshell32.so, libuser32.so), the example
# and the tests into bin/.
CONSOLE ?= $(CURDIR)/stubs/console
REGISTRY = bin/registry/LocalMachine/system/currentcontrolset/control/multiuser

build:
	xbuild /nologo /verbosity:quiet example/Example.csproj
	xbuild /nologo /verbosity:quiet tests/BraviVel.Tests.csproj
	gcc -Wall -shared -fPIC -o bin/libshell32.so stubs/shell32.c -lgdiplus
	gcc -Wall -shared -fPIC -o bin/libuser32.so stubs/user32.c -lgdiplus

test: build
	rm -rf bin/test-registry
	cd bin && MONO_REGISTRY_PATH=$(CURDIR)/bin/test-registry xvfb-run -a nunit-console -nologo BraviVel.Tests.dll

run: build
	mkdir -p $(REGISTRY)
	printf '<values>\n<value name="Console path"\ntype="string">%s</value>\n</values>\n' "$(CONSOLE)" > $(REGISTRY)/values.xml
	MONO_REGISTRY_PATH=$(CURDIR)/bin/registry mono bin/Example.exe

.PHONY: build test run
